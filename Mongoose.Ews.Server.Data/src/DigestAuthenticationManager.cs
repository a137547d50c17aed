/*
 * Connects the digest authentication base class to one EwsServer's settings: algorithms, realm,
 * cookie use and credentials. A cookie is authenticated by looking up an AuthCookie in the shared
 * cache by the cookie header value, within the server's tenant. DigestAuthorizationManager is what
 * adds those entries. Passwords come from the EWS user data source, matched by user name and
 * server id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Ews.Common.Authentication;
using Mongoose.Common;

namespace Mongoose.Ews.Server.Data
{
    public class DigestAuthenticationManager : DigestAuthenticationManagerBase
    {
        protected EwsServer Server;

        public DigestAuthenticationManager(EwsServer serverConfiguration)
        {
            Server = serverConfiguration;
        }

        /// <summary>
        /// Only algorithms enabled on the server are offered, and a new list is built on each read.
        /// </summary>
        protected override List<HttpDigestHashAlgorithm> HashAlgorithms => Server.SupportedHashingAlgorithms.ToList();
        protected override string Realm => Server.Realm;
        protected override bool AllowCookies => Server.AllowCookies;
        /// <summary>
        /// This is the same name DigestAuthorizationManager uses when it issues cookies, so both
        /// sides agree on which cookie to read.
        /// </summary>
        protected override string AuthCookieName => DigestAuthorizationManager.AuthenticationCookieName;

        /// <summary>
        /// Authentication needs a cached cookie whose stored client IP equals the caller's IP. A
        /// non-empty header with no cache entry reports a stale nonce; for example, a reused or
        /// expired cookie value gives IsAuthenticated false and IsNonceStale true. If no cache is
        /// registered, authCookie stays null and the request is never authenticated this way.
        /// </summary>
        protected override AuthenticationResponse AuthenticateFromCookie(string cookieHeaderValue)
        {
            var cache = MongooseObjectFactory.Current.GetInstance<ICache>();

            var tenantId = Server.ToCacheTenantId();
            var authCookie = cache?.RetrieveItem(cookieHeaderValue, tenantId) as AuthCookie;
            var clientIp = OperationContext.Current.GetClientIp();
            var response = new AuthenticationResponse
            {
                IsAuthenticated = authCookie != null && clientIp == authCookie.ClientIp,
                IsNonceStale = !string.IsNullOrEmpty(cookieHeaderValue) && authCookie == null,
                UserName = authCookie?.UserName,
                UserId = authCookie?.UserId
            };

            if (response.IsAuthenticated && cache != null)
            {
                // On success the entry is removed, so each cookie value authenticates only one
                // request.
                cache.DeleteItem(cookieHeaderValue, tenantId);
            }

            return response;
        }


        protected sealed override Tuple<string, string> GetPassword(string userName)
        {
            return GetUserCredentials(userName, Server.Id);
        }

        /// <summary>
        /// Returns the password and the user id as a string, or (null, null) when this server has
        /// no user with that name. The repository is disposed after the single lookup.
        /// </summary>
        internal static Tuple<string, string> GetUserCredentials(string userName, int serverId)
        {
            using (var repository = MongooseObjectFactory.Current.GetInstance<IEwsUserDataSource>())
            {
                var user =
                    repository.Items.FirstOrDefault(
                        x => x.UserName == userName && x.EwsServerId == serverId);
                return user != null ? new Tuple<string, string>(user.Password, user.Id.ToString()) : new Tuple<string, string>(null, null);
            }
        }
    }
}
