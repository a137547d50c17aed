/*
 * Adds EWS-specific steps to the base digest authorization check. After the base check passes, it
 * builds the application principal through ClaimsTransformer and exposes it to both binding
 * styles. Each issued auth cookie is tagged with the user's id and cached under this server's
 * tenant, and DigestAuthenticationManager later consumes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Ews.Common.Authentication;
using Mongoose.Common;

namespace Mongoose.Ews.Server.Data
{
    public class DigestAuthorizationManager : DigestAuthorizationManagerBase
    {
        protected EwsServer Server;

        public DigestAuthorizationManager(EwsServer serverConfiguration)
        {
            Server = serverConfiguration;
        }

        /// <summary>
        /// DigestAuthenticationManager also uses this cookie name.
        /// </summary>
        internal static string AuthenticationCookieName => "CSPCID";

        protected override List<HttpDigestHashAlgorithm> HashAlgorithms => Server.SupportedHashingAlgorithms.ToList();

        protected override string Realm => Server.Realm;

        protected override bool AllowCookies => Server.AllowCookies;

        protected override string AuthCookieName => AuthenticationCookieName;

        public override bool CheckAccess(OperationContext operationContext, ref Message message)
        {
            // The principal is replaced only when the base check succeeds; on failure both the
            // message and the thread keep what they had.
            var result = base.CheckAccess(operationContext, ref message);

            if (result)
            {
                // ClaimsPrincipal.Current must carry the NameIdentifier claim that
                // ClaimsTransformer reads.
                var principal = new ClaimsTransformer(Server).Authenticate(string.Empty, ClaimsPrincipal.Current);

                // Used by WSHttp
                message.Properties["Principal"] = principal;

                // Used by BasicHttp
                Thread.CurrentPrincipal = principal;
            }

            return result;
        }

        /// <summary>
        /// The user id comes from GetUserCredentials and is null if the user cannot be found on
        /// this server. When no cache is registered, the cookie is still returned but never stored,
        /// so AuthenticateFromCookie cannot match it later.
        /// </summary>
        protected override AuthCookie GenerateAuthCookie(string userName, OperationContext operationContext)
        {
            var cookie = base.GenerateAuthCookie(userName, operationContext);
            var credz = DigestAuthenticationManager.GetUserCredentials(userName, Server.Id);
            cookie.UserId = credz.Item2;

            MongooseObjectFactory.Current.GetInstance<ICache>()?.AddOrUpdateItem(cookie, cookie.CookieId, Server.ToCacheTenantId(), 5);

            return cookie;
        }
    }
}
