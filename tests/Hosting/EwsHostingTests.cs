/*
 * Checks who the hosted EWS server lets in and through which routes: clients with bad or foreign
 * credentials are refused, an inactive user gets past the digest but faults, and a valid user
 * reaches only the supported methods. All server data changes are made before OpenHost is called.
 * The digest part runs in a fixed order. The first anonymous challenge supplies the header. That
 * header succeeds once and is then replayed to show it is refused. The cookie from the successful
 * reply is then used once and replayed the same way.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Ews.Client;
using Ews.Common.Authentication;
using Mongoose.Ews.Server.Data;
using NUnit.Framework;

namespace Tests.Hosting
{
    /// <summary>
    /// Hosting and digest authentication of the EWS server over HTTP, with the EWS client as caller.
    /// </summary>
    public class EwsHostingTests : EwsHostFixture
    {
        /// <summary>
        /// Mono's HTTP channel reports a refused digest as a WebException with the 401 status.
        /// </summary>
        static void AssertUnauthorized(TestDelegate call)
        {
            // Assert.Catch accepts a WebException or any subclass and returns it, so the check
            // rests on the status text inside the message rather than on a response object.
            StringAssert.Contains("401", Assert.Catch<WebException>(call).Message);
        }

        [Test]
        public void OnlyActiveUsersOfTheServerGetInAndOnlyToSupportedMethods()
        {
            Adapter.AddUser("inactive1", Password, false);
            // A second server gets its own user, other1, and its adapter is disposed at once
            // because only that user is needed; the later other1 client is expected to be refused
            // by Server1.
            using (EwsServerDataAdapter.ConnectNew("Server2", "http://127.0.0.1:1/Other", "Other", "other1", Password, false)) { }
            // The supported methods are read, GetValues is switched off and the set is written
            // back, so the GetValues call further down must fault with Operation_Not_Supported.
            var methods = Adapter.Server.SupportedMethods;
            methods.GetValues = false;
            Adapter.ModifyServerSupportedMethods(methods);
            // Allowing cookies is what lets the successful digest reply carry the CSPCID cookie
            // checked below.
            Adapter.ModifyServerAllowCookies(true);
            OpenHost();

            using (var anonymous = PostWebServiceInformation())
            {
                Assert.AreEqual(HttpStatusCode.Unauthorized, anonymous.StatusCode);
                var challenges = anonymous.Headers.GetValues("WWW-Authenticate");
                // There is one challenge per algorithm, with MD5 first and SHA-256 second, and the
                // hand-built digest below relies on that order by taking index 1.
                Assert.AreEqual(2, challenges.Length);
                StringAssert.StartsWith("Digest realm=\"EwsRealm\"", challenges[0]);
                StringAssert.Contains("algorithm=MD5", challenges[0]);
                StringAssert.Contains("algorithm=SHA-256", challenges[1]);
            }

            // The client job: a wrong password ends in an authentication failure, not a hang.
            var watch = Stopwatch.StartNew();
            using (var wrong = Client(UserName, "Wr0ngPass!"))
                AssertUnauthorized(() => wrong.GetWebServiceInformation(new GetWebServiceInformationRequest { version = Version }));
            // The 30-second bound is what turns a hanging retry loop into a test failure.
            Assert.Less(watch.Elapsed.TotalSeconds, 30);
            using (var other = Client("other1", Password))
                AssertUnauthorized(() => other.GetWebServiceInformation(new GetWebServiceInformationRequest { version = Version }));
            using (var inactive = Client("inactive1", Password))
                // It passes the digest but its processor cannot connect to the data.
                Assert.AreEqual("InternalServiceFault", FaultOf(() => inactive.GetWebServiceInformation(new GetWebServiceInformationRequest { version = Version })));

            using (var client = Client())
            {
                var information = client.GetWebServiceInformation(new GetWebServiceInformationRequest { version = Version });
                Assert.AreEqual("Server1", information.GetWebServiceInformationSystem.Name);
                CollectionAssert.DoesNotContain(information.GetWebServiceInformationSupportedOperations, "GetValues");
                Assert.AreEqual("Operation_Not_Supported", FaultOf(() => client.GetValues(new GetValuesRequest { version = Version, GetValuesIds = new[] { "x" } })));
            }

            // SHA-256 digest, answered by hand: the nonce serves once, and the reply carries an auth cookie.
            string authorization;
            using (var anonymous = PostWebServiceInformation())
            {
                // Single requires the SHA-256 header to parse into exactly one challenge; the
                // username and nc are filled in because the server's challenge does not carry
                // them, and 00000001 marks the first use of the nonce.
                var challenge = DigestHeaderInfo.Parse(anonymous.Headers.GetValues("WWW-Authenticate")[1]).Single();
                challenge.Username = UserName;
                challenge.Nc = "00000001";
                // The digest covers the method and the absolute path of Address only, so both must
                // match the request that sends it.
                authorization = DigestHelper.CreateDigestResponse(challenge, Password, "POST", new Uri(Address).AbsolutePath);
            }
            string cookie;
            using (var digest = PostWebServiceInformation(HttpRequestHeader.Authorization, authorization))
            {
                Assert.AreEqual(HttpStatusCode.OK, digest.StatusCode);
                cookie = digest.Headers[HttpResponseHeader.SetCookie];
            }
            // The identical header repeats the same nonce and nc, which the server has to reject.
            using (var replayed = PostWebServiceInformation(HttpRequestHeader.Authorization, authorization))
                Assert.AreEqual(HttpStatusCode.Unauthorized, replayed.StatusCode);

            // The auth cookie stands in for the digest once.
            StringAssert.StartsWith("CSPCID=", cookie);
            using (var byCookie = PostWebServiceInformation(HttpRequestHeader.Cookie, cookie))
            {
                Assert.AreEqual(HttpStatusCode.OK, byCookie.StatusCode);
                StringAssert.Contains("<Name>Server1</Name>", new StreamReader(byCookie.GetResponseStream()).ReadToEnd());
            }
            // A second use of the same cookie must be refused just like the replayed digest.
            using (var again = PostWebServiceInformation(HttpRequestHeader.Cookie, cookie))
                Assert.AreEqual(HttpStatusCode.Unauthorized, again.StatusCode);
        }
    }
}
