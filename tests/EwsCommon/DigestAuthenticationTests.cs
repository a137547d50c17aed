/*
 * Tests digest authentication over HTTP. A helper answers a server challenge the way a client
 * would. One test checks that an answer is accepted once, that replaying it is reported as a stale
 * nonce, and that a wrong password is refused. A pair of authentication and authorization managers
 * must refuse a request without credentials with a 401 that carries a challenge for each
 * configured algorithm, then accept a SHA-256 answer to that challenge and install a claims
 * principal on the thread. SetUp registers an in-memory cache and saves the thread principal,
 * which TearDown puts back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Ews.Common.Authentication;
using Mongoose.Common;
using NUnit.Framework;

namespace Tests.EwsCommon
{
    public class DigestAuthenticationTests
    {
        private const string Realm = "TestRealm";
        /// <summary>
        /// Order matters: the manager test compares the challenges in the 401 header with this list
        /// element by element, so MD5 must come before SHA-256.
        /// </summary>
        private static readonly List<HttpDigestHashAlgorithm> Algorithms = new List<HttpDigestHashAlgorithm> { HttpDigestHashAlgorithm.Md5, HttpDigestHashAlgorithm.Sha256 };

        /// <summary>
        /// Stands in for the user store as a (password, user id) pair. Only "alice" is known, and
        /// any other name gets two nulls. The tests expect the second element to come back as
        /// UserId.
        /// </summary>
        private static Tuple<string, string> GetPassword(string userName) =>
            userName == "alice" ? Tuple.Create("secret", "42") : Tuple.Create<string, string>(null, null);

        private System.Security.Principal.IPrincipal _principal;

        [SetUp]
        public void RegisterCache()
        {
            MongooseObjectFactory.Current.Register<ICache>(new MemoryCacheProvider());
            // Saved because the manager test replaces Thread.CurrentPrincipal with alice's
            // principal, and TearDown must put the earlier one back.
            _principal = Thread.CurrentPrincipal;
        }

        [TearDown]
        public void RestorePrincipal() => Thread.CurrentPrincipal = _principal;

        /// <summary>
        /// What a client sends back for a challenge of the given algorithm.
        /// </summary>
        private static string Answer(string challengeHeader, HttpDigestHashAlgorithm algorithm, string password)
        {
            // A header can hold several challenges (the managers' 401 holds one per algorithm), so
            // this takes the one for the requested algorithm; First throws if there is none.
            var challenge = DigestHeaderInfo.Parse(challengeHeader).First(x => x.Algorithm == algorithm);
            challenge.Username = "alice";
            // Nonce count 00000001 marks the first use of this nonce by the client.
            challenge.Nc = "00000001";
            // The method here must match the "POST" passed to AuthenticateFromHeader, or the
            // computed digests would differ.
            return DigestHelper.CreateDigestResponse(challenge, password, "POST", "/ews");
        }

        [TestCase(HttpDigestHashAlgorithm.Md5)]
        [TestCase(HttpDigestHashAlgorithm.Sha256)]
        public void HeaderIsAcceptedOnceAndAWrongPasswordIsRefused(HttpDigestHashAlgorithm algorithm)
        {
            var header = Answer(DigestHelper.CreateDigestChallenge(algorithm, Realm, false), algorithm, "secret");

            var first = DigestHelper.AuthenticateFromHeader(header, Algorithms, Realm, "POST", GetPassword);
            Assert.IsTrue(first.IsAuthenticated);
            Assert.AreEqual("42", first.UserId);

            // The identical header is sent a second time. It must be refused with IsNonceStale
            // set, which tells a reused nonce apart from bad credentials.
            var replay = DigestHelper.AuthenticateFromHeader(header, Algorithms, Realm, "POST", GetPassword);
            Assert.IsFalse(replay.IsAuthenticated);
            Assert.IsTrue(replay.IsNonceStale);

            // A new challenge is used so that the refusal comes only from the password and not
            // from reusing the nonce; that is why IsNonceStale must stay false.
            var wrong = Answer(DigestHelper.CreateDigestChallenge(algorithm, Realm, false), algorithm, "wrong");
            var refused = DigestHelper.AuthenticateFromHeader(wrong, Algorithms, Realm, "POST", GetPassword);
            Assert.IsFalse(refused.IsAuthenticated);
            Assert.IsFalse(refused.IsNonceStale);
        }

        [Test]
        public void Sha512256IsTheStandardTruncatedVariant()
        {
            // SHA-512/256 of "abc" (FIPS 180-4): its own initial values, not the start of SHA-512's digest.
            Assert.AreEqual("53048e2681941ef99b2e29b76b4c7dabe4c2d0c634fc6d46e0e2f13107e7af23", DigestHelper.HashSha512256BinHex("abc"));
        }

        [Test]
        public void ManagersChallengeWithEveryAlgorithmThenInstallThePrincipal()
        {
            var authentication = new TestAuthenticationManager();
            var authorization = new TestAuthorizationManager();

            // An unopened client channel is enough for an OperationContext outside a host.
            var channel = (IContextChannel)new ChannelFactory<IUnusedContract>(new BasicHttpBinding(), "http://localhost/").CreateChannel();
            // The refusal is written to this context's outgoing message properties, where it is
            // read back below.
            var refusedContext = new OperationContext(channel);
            var request = CreateRequest(null);
            // Authenticate runs first and records its result on the message passed by ref;
            // CheckAccess then decides from it. With no Authorization header, access is refused.
            authentication.Authenticate(null, null, ref request);
            Assert.IsFalse(authorization.CheckAccess(refusedContext, ref request));
            var refusal = (HttpResponseMessageProperty)refusedContext.OutgoingMessageProperties[HttpResponseMessageProperty.Name];
            Assert.AreEqual(HttpStatusCode.Unauthorized, refusal.StatusCode);
            var challenges = DigestHeaderInfo.Parse(refusal.Headers[HttpResponseHeader.WwwAuthenticate]).ToList();
            CollectionAssert.AreEqual(Algorithms, challenges.Select(x => x.Algorithm));

            // Answers the SHA-256 challenge from the same 401 header with the correct password, as
            // a client would on its second try.
            request = CreateRequest(Answer(refusal.Headers[HttpResponseHeader.WwwAuthenticate], HttpDigestHashAlgorithm.Sha256, "secret"));
            authentication.Authenticate(null, null, ref request);
            // Each request gets its own OperationContext, but both use the same unopened channel.
            Assert.IsTrue(authorization.CheckAccess(new OperationContext(channel), ref request));
            // On success the principal is set on the current thread: its name is the digest user
            // name, and its NameIdentifier claim is the user id from GetPassword.
            var principal = (ClaimsPrincipal)Thread.CurrentPrincipal;
            Assert.IsTrue(principal.Identity.IsAuthenticated);
            Assert.AreEqual("alice", principal.Identity.Name);
            Assert.AreEqual("42", principal.FindFirst(ClaimTypes.NameIdentifier).Value);
        }

        /// <summary>
        /// Builds a SOAP 1.2 message with an HTTP POST property. A null argument leaves the
        /// Authorization header out, which models a first request without credentials.
        /// </summary>
        private static Message CreateRequest(string authorization)
        {
            var message = Message.CreateMessage(MessageVersion.Soap12, "urn:test");
            var httpRequest = new HttpRequestMessageProperty { Method = "POST" };
            if (authorization != null)
            {
                httpRequest.Headers[HttpRequestHeader.Authorization] = authorization;
            }
            message.Properties[HttpRequestMessageProperty.Name] = httpRequest;
            return message;
        }

        /// <summary>
        /// Exists only so ChannelFactory can build a client channel for the OperationContext.
        /// </summary>
        [ServiceContract]
        public interface IUnusedContract
        {
            [OperationContract]
            void Unused();
        }

        /// <summary>
        /// Cookies are switched off and the cookie check returns an empty response, so only the
        /// digest path is exercised. Passwords come from the test's lookup.
        /// </summary>
        private class TestAuthenticationManager : DigestAuthenticationManagerBase
        {
            protected override List<HttpDigestHashAlgorithm> HashAlgorithms => Algorithms;
            protected override string Realm => DigestAuthenticationTests.Realm;
            protected override bool AllowCookies => false;
            protected override string AuthCookieName => "CSPCID";
            protected override AuthenticationResponse AuthenticateFromCookie(string cookieHeaderValue) => new AuthenticationResponse();
            protected override Tuple<string, string> GetPassword(string userName) => DigestAuthenticationTests.GetPassword(userName);
        }

        /// <summary>
        /// Uses the same algorithms and realm as the authentication side, so the challenges it
        /// issues can be answered and checked by the other.
        /// </summary>
        private class TestAuthorizationManager : DigestAuthorizationManagerBase
        {
            protected override List<HttpDigestHashAlgorithm> HashAlgorithms => Algorithms;
            protected override string Realm => DigestAuthenticationTests.Realm;
            protected override bool AllowCookies => false;
            protected override string AuthCookieName => "CSPCID";
        }
    }
}
