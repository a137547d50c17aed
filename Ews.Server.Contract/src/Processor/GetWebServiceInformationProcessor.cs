/*
 * Builds the reply to the service-information operation from the information provider: a fixed
 * service version of 1.2 with the provider's namespace, the supported operation names, the
 * profiles and the server's version, name and id. It runs inside the shared RequestProcessorBase
 * pipeline, so authentication, operation-support and version checks finish before
 * ProcessRequest_Subclass, and VersionOfRequest is already set when the operation list is
 * filtered. The reported service version stays 1.2 even for a 1.1 request, while the base pipeline
 * stamps the reply's version attribute with the request's version.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
    /// <summary>
    /// Not abstract, since everything it reports comes from the information provider and the
    /// request version.
    /// </summary>
    public class GetWebServiceInformationProcessor : RequestProcessorBase<GetWebServiceInformationRequest1, GetWebServiceInformationResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetWebServiceInformation; } }

        /// <summary>
        /// InformationProvider stays null with this constructor, and ProcessRequest reads the
        /// provider for paging and logging before any validation step.
        /// </summary>
        public GetWebServiceInformationProcessor(): this(null) { }
        public GetWebServiceInformationProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        /// <summary>
        /// Every field is read from the provider on each call, so the reply reflects the provider's
        /// state at the time of the request.
        /// </summary>
        protected override GetWebServiceInformationResponse1 ProcessRequest_Subclass(GetWebServiceInformationRequest1 request)
        {
            return new GetWebServiceInformationResponse1
            {
                GetWebServiceInformationResponse = new GetWebServiceInformationResponse()
                {
                    GetWebServiceInformationVersion = new WebServiceInformationType()
                    {
                        MajorVersion = "1",
                        MinorVersion = "2",
                        UsedNameSpace = InformationProvider.UsedNameSpace
                    },
                    GetWebServiceInformationSupportedOperations = ScrubMethodNamesIfNotInVersion(InformationProvider.SupportedMethodNames),
                    GetWebServiceInformationSupportedProfiles = InformationProvider.SupportedProfiles,
                    GetWebServiceInformationSystem = new SystemInformationType()
                    {
                        Version = InformationProvider.ServerVersion,
                        Name = InformationProvider.ServerName,
                        Id = InformationProvider.ServerId
                    }
                }
            };
        }

        /// <summary>
        /// List.Remove matches whole names and drops only the first match, so a name absent from
        /// the list is ignored and a duplicated name keeps its other copies; for a 1.2 request the
        /// list is returned untouched.
        /// </summary>
        private List<string> ScrubMethodNamesIfNotInVersion(List<string> supportedMethodNames)
        {
            // Version 1.1 clients must not see operations that only exist in 1.2; this list
            // matches IsMethodSupportedInRequestVersion and both must change together.
            if (VersionOfRequest == EwsVersion.Ews11)
            {
                // Remove mutates the list returned by the provider, so if the provider hands out a
                // shared list, a 1.1 request strips names for later callers too.
                supportedMethodNames.Remove(EwsMethodCall.AcknowledgeAlarmEvents.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetAlarmEventTypes.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetContainerItems.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetEnums.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetHierarchicalInformation.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetNotification.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetSystemEvents.ToString());
                supportedMethodNames.Remove(EwsMethodCall.GetSystemEventTypes.ToString());
                supportedMethodNames.Remove(EwsMethodCall.Renew.ToString());
                supportedMethodNames.Remove(EwsMethodCall.Subscribe.ToString());
                supportedMethodNames.Remove(EwsMethodCall.UnforceValues.ToString());
                supportedMethodNames.Remove(EwsMethodCall.Unsubscribe.ToString());
            }

            // The same list instance that was passed in is returned, not a copy.
            return supportedMethodNames;
        }
    }
}
