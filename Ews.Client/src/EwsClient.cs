using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace Ews.Client
{
    /// <summary>
    /// DataExchange client for one EWS endpoint: SOAP 1.2 text over HTTP or HTTPS (by the address scheme),
    /// answering the server's HTTP digest challenge with the credentials of an <see cref="EwsSecurity"/>.
    /// </summary>
    public class EwsClient : DataExchangeClient
    {
        /// <param name="security">User name and password for HTTP digest authentication.</param>
        /// <param name="address">The EWS endpoint address.</param>
        /// <param name="bindingConfig">Binding settings; null takes <see cref="DefaultBindingConfig"/>. Timeouts are in seconds.</param>
        public EwsClient(EwsSecurity security, string address, EwsBindingConfig bindingConfig)
            : base(CreateBinding(address, bindingConfig ?? DefaultBindingConfig), new EndpointAddress(address))
        {
            var config = bindingConfig ?? DefaultBindingConfig;
            ServicePointManager.FindServicePoint(Endpoint.Address.Uri).Expect100Continue = config.Expect100Continue;

            ClientCredentials.HttpDigest.ClientCredential = new NetworkCredential(security.UserName, security.Password);
            // Mono's HTTP channel takes the digest user name and password from the UserName credential.
            ClientCredentials.UserName.UserName = security.UserName;
            ClientCredentials.UserName.Password = security.Password;
        }

        /// <summary>
        /// The settings used when no binding configuration is given; the sizes match the EWS server's binding.
        /// </summary>
        private static EwsBindingConfig DefaultBindingConfig => new EwsBindingConfig
        {
            MessageVersion = MessageVersion.Soap12,
            AllowCookies = false,
            MaxBufferPoolSize = 2097152,
            MaxBufferSize = 4000000,
            MaxReceivedMessageSize = 4000000,
            OpenTimeout = 60,
            CloseTimeout = 60,
            SendTimeout = 60,
            ReceiveTimeout = 600,
            Expect100Continue = false
        };

        /// <summary>
        /// Text encoding and an HTTP(S) transport with digest authentication, built from the given settings.
        /// </summary>
        private static CustomBinding CreateBinding(string address, EwsBindingConfig config)
        {
            var transport = new Uri(address).Scheme == Uri.UriSchemeHttps ? new HttpsTransportBindingElement() : new HttpTransportBindingElement();
            transport.AuthenticationScheme = AuthenticationSchemes.Digest;
            transport.AllowCookies = config.AllowCookies;
            transport.MaxBufferPoolSize = config.MaxBufferPoolSize;
            transport.MaxBufferSize = config.MaxBufferSize;
            transport.MaxReceivedMessageSize = config.MaxReceivedMessageSize;

            return new CustomBinding(new TextMessageEncodingBindingElement(config.MessageVersion, Encoding.UTF8), transport)
            {
                OpenTimeout = TimeSpan.FromSeconds(config.OpenTimeout),
                CloseTimeout = TimeSpan.FromSeconds(config.CloseTimeout),
                SendTimeout = TimeSpan.FromSeconds(config.SendTimeout),
                ReceiveTimeout = TimeSpan.FromSeconds(config.ReceiveTimeout)
            };
        }
    }
}
