using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Ews.Client;
using NUnit.Framework;

namespace Tests.Client
{
    public class EwsClientTests
    {
        /// <summary>
        /// With the default binding (null config) a call to a loopback port nobody listens on ends
        /// quickly in an endpoint error; under Mono a digest binding without the user name credential
        /// fails here with InvalidOperationException instead.
        /// </summary>
        [Test]
        public void CallToClosedPortFailsFastWithEndpointNotFound()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var client = new EwsClient(new EwsSecurity { UserName = "admin", Password = "secret" }, "http://127.0.0.1:" + port + "/DataExchange", null);
            var watch = Stopwatch.StartNew();
            Assert.Throws<EndpointNotFoundException>(() => client.GetWebServiceInformation(new GetWebServiceInformationRequest { version = "1.2" }));
            Assert.Less(watch.Elapsed, TimeSpan.FromSeconds(20));
            client.Abort();
        }
    }
}
