/*
 * Base WCF service host for one EwsServer configuration. The constructor copies the address,
 * realm, hash algorithms, cookie and size settings, then installs authorization, authentication,
 * error-handling, debug and metadata behaviors. Subclasses finish setup in ProvisionEndpoint,
 * which runs just before the host opens, and report whether they are licensed. CreateBinding
 * builds a SOAP 1.2 text binding over HTTP or HTTPS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using Ews.Common;
using Ews.Common.Authentication;
using Mongoose.Common;
using Mongoose.Common.Data.Licensing;

namespace Mongoose.Ews.Server.Data
{
    public abstract class EwsServiceHost : ServiceHost, IMongooseServiceHost, ILicensable
    {
        #region Construction

        /// <summary>
        /// serverConfiguration and its SupportedHashingAlgorithms must be non-null. ServerAddress
        /// is assigned before ConfigureAuthenticationHandlers because IsHttps, which is read there,
        /// depends on it.
        /// </summary>
        protected EwsServiceHost(Type type, EwsServer serverConfiguration) : base(type)
        {
            ServerId = serverConfiguration.Id;
            ServerAddress = serverConfiguration.Address;
            // A snapshot in the fixed flag order; later edits to the configuration's flags do not
            // change it.
            HashAlgorithms = serverConfiguration.SupportedHashingAlgorithms.ToList();
            Realm = serverConfiguration.Realm;
            AllowCookies = serverConfiguration.AllowCookies;
            MaxReceivedMessageSize = serverConfiguration.MaxRecievedMessageSize;
            ConfigureAuthenticationHandlers(serverConfiguration); 
        } 
        #endregion

        #region IMongooseServiceHost compliance

        /// <summary>
        ///     The database id of the server.
        /// </summary>
        public int ServerId { get; private set; }

        /// <summary>
        ///     The base address of the host.
        /// </summary>
        public string ServerAddress { get; }

        public List<HttpDigestHashAlgorithm> HashAlgorithms { get; }

        public String Realm { get; }

        public Boolean AllowCookies { get; }

        public int MaxReceivedMessageSize { get; set; }

        public bool IsHttps => !string.IsNullOrEmpty(ServerAddress) && ServerAddress.ToUpper().StartsWith("HTTPS:");

        #endregion

        #region Base override

        /// <summary>
        /// ProvisionEndpoint runs before base.OnOpening so that the subclass's setup is in the
        /// description when the base host opens and applies its behaviors.
        /// </summary>
        protected override void OnOpening()
        {
            ProvisionEndpoint();
            base.OnOpening();
        }

        #endregion

        #region service provisioning

        /// <summary>
        /// Relies on Find returning behaviors already present in the description; a missing one
        /// comes back null and the assignment after it throws NullReferenceException.
        /// </summary>
        private void ConfigureAuthenticationHandlers(EwsServer serverConfiguration)
        {
            var authBehavior = Description.Behaviors.Find<ServiceAuthorizationBehavior>();
            authBehavior.PrincipalPermissionMode = PrincipalPermissionMode.None;
            authBehavior.ServiceAuthorizationManager = new DigestAuthorizationManager(serverConfiguration);
            var authentication = Description.Behaviors.Find<ServiceAuthenticationBehavior>();
            authentication.ServiceAuthenticationManager = new DigestAuthenticationManager(serverConfiguration);
            Description.Behaviors.Add(new CustomErrorHandlerBehavior());
            var debug = Description.Behaviors.Find<ServiceDebugBehavior>();
            // Fault messages sent to clients carry no exception details.
            debug.IncludeExceptionDetailInFaults = false;
            // Metadata is served over the scheme of the server address only; Address must be an
            // absolute URI or Uri throws. Mono's MetadataExporter has no PolicyVersion (WS-Policy 1.5 was
            // asked for here), so its default stands.
            ServiceMetadataBehavior metadataBehavior = IsHttps
                ? new ServiceMetadataBehavior {HttpsGetEnabled = true, HttpsGetUrl = new Uri(serverConfiguration.Address)}
                : new ServiceMetadataBehavior {HttpGetEnabled = true, HttpGetUrl = new Uri(serverConfiguration.Address)};
            Description.Behaviors.Add(metadataBehavior);
        }

        /// <summary>
        /// Uses a limit of 4,000,000 bytes for received messages.
        /// </summary>
        public static CustomBinding CreateBinding(bool isHttps) => CreateBinding(isHttps, 4000000);

        /// <summary>
        /// Elements are added with the encoding first and the transport last, which is the order
        /// WCF requires for a custom binding. Both transport branches use identical settings; only
        /// the scheme differs.
        /// </summary>
        public static CustomBinding CreateBinding(bool isHttps, int maxReceivedMessageSize)
        {
            var customBinding = new CustomBinding { Namespace = @"http://www.zallanex-electric.com/common/dataexchange/2011/05" };
            // Reader quotas cap each incoming message, for example strings at 8192 characters and
            // nesting at 32 levels; larger content fails to deserialize.
            var messageEncoding = new TextMessageEncodingBindingElement
            {
                MaxReadPoolSize = 64,
                MaxWritePoolSize = 16,
                MessageVersion = MessageVersion.Soap12,
                WriteEncoding = Encoding.UTF8,
                ReaderQuotas =
                {
                    MaxDepth = 32,
                    MaxStringContentLength = 8192,
                    MaxArrayLength = 16384,
                    MaxBytesPerRead = 4096,
                    MaxNameTableCharCount = 16384
                }
            };
            customBinding.Elements.Add(messageEncoding);
            if (isHttps)
            {
                // Transport authentication is Anonymous, so the listener does no credential check
                // of its own and leaves it to the managers set up in
                // ConfigureAuthenticationHandlers. MaxBufferSize equals maxReceivedMessageSize
                // because Buffered transfer mode requires the two to match.
                var transport = new HttpsTransportBindingElement
                {
                    ManualAddressing = false,
                    MaxBufferPoolSize = 2097152,
                    MaxReceivedMessageSize = maxReceivedMessageSize,
                    AllowCookies = false,
                    AuthenticationScheme = AuthenticationSchemes.Anonymous,
                    BypassProxyOnLocal = false,
                    DecompressionEnabled = true,
                    HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                    KeepAliveEnabled = true,
                    MaxBufferSize = maxReceivedMessageSize,
                    ProxyAuthenticationScheme = AuthenticationSchemes.Anonymous,
                    TransferMode = TransferMode.Buffered,
                    UnsafeConnectionNtlmAuthentication = false,
                    UseDefaultWebProxy = true
                };
                customBinding.Elements.Add(transport);
            }
            else
            {
                var transport = new HttpTransportBindingElement
                {
                    ManualAddressing = false,
                    MaxBufferPoolSize = 2097152L,
                    MaxReceivedMessageSize = maxReceivedMessageSize,
                    AllowCookies = false,
                    AuthenticationScheme = AuthenticationSchemes.Anonymous,
                    BypassProxyOnLocal = false,
                    DecompressionEnabled = true,
                    HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                    KeepAliveEnabled = true,
                    MaxBufferSize = maxReceivedMessageSize,
                    ProxyAuthenticationScheme = AuthenticationSchemes.Anonymous,
                    TransferMode = TransferMode.Buffered,
                    UnsafeConnectionNtlmAuthentication = false,
                    UseDefaultWebProxy = true
                };
                customBinding.Elements.Add(transport);
            }
            return customBinding;
        }
        #endregion

        #region ILicensable compliance

        /// <summary>
        /// Explicit implementation that forwards to object.GetType, so callers going through
        /// ILicensable get the concrete subclass type.
        /// </summary>
        Type ILicensable.GetType() => GetType();

        public abstract bool IsLicensed { get; }

        public abstract IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license);

        #endregion

        #region Template methods

        /// <summary>
        /// Invoked from OnOpening before the base opening logic.
        /// </summary>
        protected abstract void ProvisionEndpoint();
        #endregion
    }
}
