using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Ews.Client;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;
using NUnit.Framework;

namespace Tests.Hosting
{
    /// <summary>
    /// One EWS server over HTTP on a free loopback port, as the host opens it: the registrations the
    /// host makes, a fresh SQLite file, the server row made by ConnectNew, and the host class named in
    /// that row. The data is changed through the adapter the way a processor publishes it.
    /// </summary>
    public abstract class EwsHostFixture
    {
        protected const string Password = "Passw0rd!";
        protected const string UserName = "admin1";
        protected const string Version = "1.2";
        string _file;
        protected EwsServerDataAdapter Adapter;
        protected string Address;
        EwsServiceHost _host;

        [SetUp]
        public void CreateServer()
        {
            _file = Path.Combine(Path.GetTempPath(), "ews-host-" + Guid.NewGuid().ToString("N") + ".db");
            var file = _file;
            MongooseObjectFactory.Current.Register<ICache>(new MemoryCacheProvider());
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext(file));
            MongooseObjectFactory.Current.Register<IEwsUserDataSource>(() => new EwsServerDataContext(file));
            MongooseObjectFactory.Current.Register<IEwsTokenAuthenticator>(() => new EwsServerDataContext(file));
            Address = "http://127.0.0.1:" + FreePort() + "/DataExchange";
            Adapter = EwsServerDataAdapter.ConnectNew("Server1", Address, "EwsRealm", UserName, Password);
        }

        [TearDown]
        public void CloseServer()
        {
            if (_host != null)
            {
                if (_host.State == CommunicationState.Opened) _host.Close();
                else _host.Abort();
            }
            Adapter?.Dispose();
            MongooseObjectFactory.Current.Unregister<IEwsServerDataSource>();
            MongooseObjectFactory.Current.Unregister<IEwsUserDataSource>();
            MongooseObjectFactory.Current.Unregister<IEwsTokenAuthenticator>();
            try { File.Delete(_file); } catch (IOException) { }
        }

        /// <summary>
        /// Opens the host for the server row as it is now (the host copies its settings).
        /// </summary>
        protected void OpenHost()
        {
            var server = Adapter.Server;
            Type type;
            _host = ActivatorHelper.ActivateObject<EwsServiceHost>(server.AssemblyFile, server.ClassName, out type, server);
            // Mono's listener for the metadata GET endpoint opens a TransactionScope it never disposes, which
            // leaves Transaction.Current set on the opening thread; EF Core then refuses to work there. So the
            // host is opened on a thread of its own.
            Exception failure = null;
            var opening = new Thread(() =>
            {
                try { _host.Open(); }
                catch (Exception e) { failure = e; }
            });
            opening.Start();
            opening.Join();
            if (failure != null) throw failure;
        }

        /// <summary>
        /// The value item as stored now, read through a context of its own.
        /// </summary>
        protected EwsValueItem StoredValue(string alternateId)
        {
            using (var store = new EwsServerDataContext(_file))
                return ((IEwsValueItemDataSource)store).Items.Single(x => x.AlternateId == alternateId);
        }

        protected EwsClient Client(string userName = UserName, string password = Password)
        {
            return new EwsClient(new EwsSecurity { UserName = userName, Password = password }, Address, null);
        }

        /// <summary>
        /// The fault subcode the server sent, e.g. Operation_Not_Supported.
        /// </summary>
        protected static string FaultOf(TestDelegate call)
        {
            var fault = Assert.Catch<FaultException>(call);
            return fault.Code.SubCode?.Name ?? fault.Code.Name;
        }

        /// <summary>
        /// A SOAP 1.2 GetWebServiceInformation request, with no credentials but the header given.
        /// </summary>
        protected HttpWebResponse PostWebServiceInformation(HttpRequestHeader header = HttpRequestHeader.Cookie, string value = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(Address);
            request.Method = "POST";
            request.ContentType = "application/soap+xml; charset=utf-8; action=\"http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInformationIn\"";
            if (value != null) request.Headers[header] = value;
            var body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\"><s:Body>" +
                                              "<GetWebServiceInformationRequest xmlns=\"http://www.zallanex-electric.com/common/dataexchange/2011/05\" version=\"1.2\"/>" +
                                              "</s:Body></s:Envelope>");
            using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
