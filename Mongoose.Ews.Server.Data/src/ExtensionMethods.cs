/*
 * Helpers that attach a data adapter to a processor using the current principal's token claims,
 * and that turn a server's name into a cache tenant id.
 */
using Ews.Common;
using Mongoose.Common.Data;
using SxL.Common;

namespace Mongoose.Ews.Server.Data
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// With no token, DataAdapter is left unchanged; a token without its IV sets DataAdapter to
        /// null.
        /// </summary>
        public static void InjectDataAdapter(this IHasDataAdapter processor)
        {
            var principal = System.Security.Claims.ClaimsPrincipal.Current;
            var token = principal.Claims.GetClaimValue(ClaimsTransformer.AuthenticationToken);
            if (string.IsNullOrEmpty(token))
                return;
            var tokenIv = principal.Claims.GetClaimValue(ClaimsTransformer.AuthenticationTokenIv);
            if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(tokenIv))
                processor.DataAdapter = null;
            else
                processor.DataAdapter = EwsServerDataAdapter.ConnectExisting(token, tokenIv);
        }

        public static string ToCacheTenantId(this EwsServer server) => Crypto.CalculateHash(server.Name);
    }
}
