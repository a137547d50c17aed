/*
 * Builds the claims principal for a digest-authenticated EWS user. It reads the user id from the
 * NameIdentifier claim. It then asks the token authenticator from MongooseObjectFactory for a
 * token bound to that user and this server, and adds one "true" claim for each listed
 * EwsMethodCall. DigestAuthorizationManager.CheckAccess creates one of these per successful
 * request and installs the result as the current principal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using Ews.Common;
using Ews.Common.Authentication;
using Mongoose.Common;

namespace Mongoose.Ews.Server.Data
{
    public class ClaimsTransformer : ClaimsAuthenticationManagerBase
    {
        protected EwsServer Server;

        public ClaimsTransformer(EwsServer server)
        {
            Server = server;
        }

        protected override ClaimsPrincipal CreateApplicationPrincipal(string name, IEnumerable<Claim> claims)
        {
            // Find returns null when no claim has the NameIdentifier type, and reading Value then
            // throws, so the incoming principal must carry that claim.
            var sid = new List<Claim>(claims).Find(claim => claim.Type == ClaimTypes.NameIdentifier).Value;

            // The token is created from the user id and Server.Id, so it is bound to both the user
            // and this server.
            var claimsList = BaseClaimsForEwsUser(name, sid, Server.Id);

            // Each claim's type is the enum member's name and its value is "true".
            claimsList.Add(new Claim(EwsMethodCall.GetWebServiceInformation.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.AcknowledgeAlarmEvents.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.ForceValues.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetAlarmAuditTrail.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetAlarmEvents.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetAlarmEventTypes.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetAlarmHistory.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetContainerItems.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetEnums.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetHierarchicalInformation.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetHistoricalDataAggregation.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetHistory.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetItems.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetNotification.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetSystemEvents.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetSystemEventTypes.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetUpdatedAlarmEvents.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetValues.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.GetWebServiceInformation.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.Renew.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.SetValues.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.Subscribe.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.UnforceValues.ToString(), "true"));
            claimsList.Add(new Claim(EwsMethodCall.Unsubscribe.ToString(), "true"));
            // The identity's authentication type is the literal "ClaimsTransformer".
            return new ClaimsPrincipal(new ClaimsIdentity(claimsList, "ClaimsTransformer"));
        }

        /// <summary>
        /// Returns the name claim plus the token and its IV as two separate claims. A reader needs
        /// both to use the token, and looks them up by the AuthenticationToken and
        /// AuthenticationTokenIv claim types.
        /// </summary>
        public static List<Claim> BaseClaimsForEwsUser(string name, string userId, int serverId)
        {
            var claimsList = new List<Claim>
            {
                new Claim(ClaimTypes.Name, name)
            };

            string iv;
            var tokenString = MongooseObjectFactory.Current.GetInstance<IEwsTokenAuthenticator>().CreateToken(userId, serverId, out iv);

            claimsList.Add(new Claim(AuthenticationToken, tokenString));
            claimsList.Add(new Claim(AuthenticationTokenIv, iv));

            return claimsList;

        }

        /// <summary>
        /// These fixed strings are the claim types under which BaseClaimsForEwsUser stores the
        /// token and its IV.
        /// </summary>
        public static string AuthenticationToken
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
             get { return "EwsServerAuthToken"; }
        }
        public static string AuthenticationTokenIv
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return "EwsServerAuthTokenIV"; }
        }
    }
}
