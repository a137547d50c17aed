/*
 * Runs every service call through one pipeline: ProcessRequest fixes the page size of paged
 * requests, logs, validates, hands the request to the derived ProcessRequest_Subclass, stamps the
 * request's protocol version on the response and times the whole call. Validation raises SOAP
 * faults built by MessageFactory. In order, it checks the caller's claim for this method, whether
 * the provider lists the method, the request shape and version, and metadata permission.
 * Validation also records VersionOfRequest, so a processor instance holds per-call state. The
 * remaining helpers parse and check ids, priorities, event types and enumeration parameters for
 * derived processors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Web;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class RequestProcessorBase<TRequest, TResponse> : IDisposable, IEwsRequestProcessor
        where TRequest : class, IWrappedRequest
        where TResponse: class, IWrappedResponse
    {
        private bool _disposed;

        protected abstract EwsMethodCall Method { get; }
        /// <summary>
        /// Read on every path of ProcessRequest, including logging and the error handler, so it
        /// must be set before a call; the parameterless constructors of derived processors pass
        /// null here.
        /// </summary>
        protected IInformationProvider InformationProvider { get; set; }
        /// <summary>
        /// Filled by IsValidRequest during validation and written into the response version, so it
        /// only reflects the request once ValidateRequest has run.
        /// </summary>
        protected EwsVersion VersionOfRequest { get; private set; }

        protected RequestProcessorBase()
        {
            // Copies the web request's user onto the thread so that ClaimsPrincipal.Current, which
            // by default reads Thread.CurrentPrincipal, sees it in AssertAuthentication; outside a
            // web request the thread principal is left unchanged.
            if (HttpContext.Current != null)
            {
                Thread.CurrentPrincipal = HttpContext.Current.User;
            }
        }

        protected RequestProcessorBase(IInformationProvider informationProvider) : this()
        {
            InformationProvider = informationProvider;
        }
        
        public TResponse ProcessRequest(TRequest request)
        {
            // A fresh id ties together the request, response and error log entries of one call.
            var transactionId = Guid.NewGuid().ToString();
            TResponse response = null;

            var start = DateTime.UtcNow;

            try
            {
                var pagedRequest = request?.GetInnerRequest() as IPagedRequest;
                if (pagedRequest != null)
                {
                    // The client's page size is replaced by the provider's, so paging always
                    // follows the server setting.
                    pagedRequest.PageSize = InformationProvider.PageSize;
                }

                // A null request gets as far as validation, which refuses it as invalid.
                Logger.LogDebug(InformationProvider.LogCategory, Method, transactionId, "Request", request?.ToJSON());

                OnProcessRequestStarted(request);

                ValidateRequest(request);

                // The Info entry below times only the derived processing, while
                // OnProcessRequestEnded reports the whole call measured from start.
                var internalStart = DateTime.UtcNow;

                response = ProcessRequest_Subclass(request);
                // The response answers in the version the request asked for, as recorded during
                // validation.
                response.GetInnerResponse().version = VersionOfRequest.ToEwsString();

                Logger.LogDebug(InformationProvider.LogCategory, Method, transactionId, "Response", response?.ToJSON());

                Logger.LogInfo(InformationProvider.LogCategory, Method, Logger.ElapsedTimeInMsec(internalStart, DateTime.UtcNow));

                return response;
            }
            catch (Exception ex)
            {
                Logger.LogError(InformationProvider.LogCategory, ex, Method, transactionId);
                // Rethrown unchanged so that SOAP faults from validation reach the caller; the
                // finally block still runs.
                throw;
            }
            finally
            {
                // Runs on success and failure alike; after an exception, response is still null
                // here.
                OnProcessRequestEnded(response, DateTime.UtcNow - start);
            }
        }

        /// <summary>
        /// Called only after ValidateRequest has returned normally, so overrides may rely on the
        /// state that validation sets.
        /// </summary>
        protected abstract TResponse ProcessRequest_Subclass(TRequest request);

        protected virtual void OnProcessRequestStarted(TRequest request)
        {
            Logger.LogInfo(InformationProvider.LogCategory, Method.ToString());
            Logger.LogDebug(InformationProvider.LogCategory, request);
        }

        protected virtual void ValidateRequest(TRequest request)
        {
            AssertAuthentication();
            AssertOperationIsAllowed();
            AssertIsValidRequest(request);
            // Evaluated only after AssertIsValidRequest, which guarantees that the inner request
            // is not null.
            if (request.GetInnerRequest() is IMetadataRequest && ((IMetadataRequest)request.GetInnerRequest()).metadata)
            {
                AssertMetadataIsAllowed();
            }
        }

        protected virtual void OnProcessRequestEnded(TResponse response, TimeSpan elapsedTime)
        {
            Logger.LogInfo(InformationProvider.LogCategory, new { Method = Method.ToString(), Time = elapsedTime.TotalMilliseconds.ToString("N0") });
            Logger.LogDebug(InformationProvider.LogCategory, new { response, Time = elapsedTime.TotalMilliseconds.ToString("N0") });
        }

        protected void AssertAuthentication()
        {
            var principal = ClaimsPrincipal.Current;
            // A missing principal and an unauthenticated one both fault with Permission_Denied.
            if (principal == null || !principal.Identity.IsAuthenticated)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Permission_Denied);
            }

            // The caller needs a claim whose type is this method's name and whose value is exactly
            // "true"; for example, a Subscribe call needs a Subscribe claim, and a value of "True"
            // or "false" is refused.
            var permission = principal.Claims.FirstOrDefault(x => x.Type == Method.ToString());

            if (permission == null || permission.Value != "true")
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Permission_Denied);
            }
        }
        
        protected void AssertOperationIsAllowed()
        {
            if (!IsOperationSupported())
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Operation_Not_Supported);
            }
        }

        protected bool IsOperationSupported()
        {
            return InformationProvider.SupportedMethodNames.Contains(Method.ToString());
        }

        protected void AssertIsValidRequest(TRequest request)
        {
            if (!IsValidRequest(request))
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Request);
            }
        }

        protected virtual bool IsValidRequest(TRequest request)
        {
            // Refusing a null wrapper or inner request here is what turns a null request into an
            // Invalid_Request fault.
            if (request == null || request.GetInnerRequest() == null) return false;

            // An unknown version text throws Invalid_Request directly instead of returning false.
            VersionOfRequest = ExtractVersion(request.GetInnerRequest().version);

            if (!IsMethodSupportedInRequestVersion()) return false;

            // A 1.1 request that sets metadata is invalid, while any 1.2 request, or a 1.1 request
            // without metadata, passes.
            return VersionOfRequest != EwsVersion.Ews11 || !(request.GetInnerRequest() is IMetadataRequest && ((IMetadataRequest) request.GetInnerRequest()).metadata);
        }

        protected bool IsMethodSupportedInRequestVersion()
        {
            // The listed methods exist only in version 1.2; for example, a Subscribe request with
            // no version is read as 1.1 and refused, while GetValues is accepted in either
            // version.
            switch (Method)
            {
                case EwsMethodCall.AcknowledgeAlarmEvents:
                case EwsMethodCall.GetAlarmEventTypes:
                case EwsMethodCall.GetContainerItems:
                case EwsMethodCall.GetEnums:
                case EwsMethodCall.GetHierarchicalInformation:
                case EwsMethodCall.GetNotification:
                case EwsMethodCall.GetSystemEvents:
                case EwsMethodCall.GetSystemEventTypes:
                case EwsMethodCall.Renew:
                case EwsMethodCall.Subscribe:
                case EwsMethodCall.UnforceValues:
                case EwsMethodCall.Unsubscribe:
                    return VersionOfRequest == EwsVersion.Ews12;
                default:
                    return true;
            }
        }

        protected void AssertMetadataIsAllowed()
        {
            if (!InformationProvider.MetadataAllowed)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Metadata_Not_Supported);
            }
        }
        
        protected virtual void AssertIsValidId(string id)
        {
            if (!IsValidId(id))
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Id);
            }
        }


        /// <summary>
        /// Access is checked before form, so an id that fails both is reported as
        /// Permission_Denied. The error carries the id and the fault text instead of throwing,
        /// which lets callers collect errors per id.
        /// </summary>
        protected virtual bool ValidateId(string id, out ErrorResultType errorResultType)
        {
            errorResultType = null;
            if (!UserHasAccess(id))
            {
                errorResultType = new ErrorResultType
                {
                    Id = id,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Permission_Denied)
                };
                return false;
            }
            if (!IsValidId(id))
            {
                errorResultType = new ErrorResultType
                {
                    Id = id,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Invalid_Id)
                };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same checks in the same order as the ErrorResultType overload, and sets Success
        /// to false on the result.
        /// </summary>
        protected virtual bool ValidateId(string id, out ResultType resultType)
        {
            resultType = null;
            if (!UserHasAccess(id))
            {
                resultType = new ResultType
                {
                    Id = id,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Permission_Denied),
                    Success = false
                };
                return false;
            }
            if (!IsValidId(id))
            {
                resultType = new ResultType
                {
                    Id = id,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Invalid_Id),
                    Success = false

                };
                return false;
            }
            return true;
        }

        protected virtual bool IsValidId(string id)
        {
            // By default only null and empty ids are rejected; whitespace such as " " passes.
            return !string.IsNullOrEmpty(id);
        }

        protected void AssertUserHasAccess(string id)
        {
            if (!UserHasAccess(id))
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Permission_Denied);
            }
        }

        protected virtual bool UserHasAccess(string id)
        {
            // Grants every id unless a derived class overrides it.
            return true;
        }
        
        protected void AssertIdList<T>(List<T> idList)
        {
            // Null and empty lists both fault with Missing_Id_List; the type parameter lets a list
            // of any element type be checked.
            if (idList == null || idList.Count == 0)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Missing_Id_List);
            }
        }

        protected void AssertValidAlarmEventTypes(List<string> listOfTypes)
        {
            AssertValidType(listOfTypes, InformationProvider.SupportedAlarmEventTypes);
        }

        protected void AssertValidSystemEventTypes(List<string> listOfTypes)
        {
            AssertValidType(listOfTypes, InformationProvider.SupportedSystemEventTypes);
        }

        private void AssertValidType(IEnumerable<string> listOfTypes, List<string> allTypes)
        {
            // A single type missing from the supported list is enough to fault; matching is exact,
            // so case must agree.
            var invalid =
                new LinkedList<string>(listOfTypes).Any(x => !allTypes.Contains(x));

            if (invalid)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_EventType);
            }
        }

        /// <summary>
        /// Empty text gives the default; otherwise the value must parse as an integer no greater
        /// than maxValue. For example, "250" gives 250, while "1001" and "high" fault with
        /// Invalid_Priority.
        /// </summary>
        protected int ExtractPriorityParameter(string value, int defaultValue, int maxValue = 1000)
        {
            if (String.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            int priority;
            if (Int32.TryParse(value, out priority) && priority <= maxValue)
            {
                return priority;
            }

            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Priority);
        }

        protected EwsAggregationGroupEnum ExtractAggregationGroupParameter(string value)
        {
            EwsAggregationGroupEnum group;
            // Case is ignored, and empty or unknown text faults with Invalid_Group.
            if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out group))
            {
                return group;
            }

            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Group);
        }

        protected EwsAggregationTypeEnum ExtractAggregationTypeParameter(string value)
        {
            EwsAggregationTypeEnum type;
            // Case is ignored, and empty or unknown text faults with Invalid_EventType.
            if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out type))
            {
                return type;
            }

            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_EventType);
        }

        protected EwsSubscriptionEventTypeEnum ExtractEventTypeParameter(string value)
        {
            EwsSubscriptionEventTypeEnum eventType;
            if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out eventType))
            {
                return eventType;
            }

            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_EventType);
        }

        protected EwsSubscriptionEventModeEnum ExtractEventModeParameter(string value)
        {
            // Unlike the other event parameters, a missing mode is not an error and defaults to
            // Cyclic; any other text is parsed ignoring case.
            if (string.IsNullOrEmpty(value)) return EwsSubscriptionEventModeEnum.Cyclic;

            EwsSubscriptionEventModeEnum mode;
            if (Enum.TryParse(value, true, out mode))
            {
                return mode;
            }

            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_EventMode);
        }
        protected EwsEventIdTypeModeEnum ExtractEventIdTypeMode(string value)
        {
            var mode = EwsEventIdTypeModeEnum.ItemId;
            // Unlike the other parsers this one is case-sensitive and never faults; unknown text
            // falls back to ItemId.
            if (!string.IsNullOrEmpty(value) && !Enum.TryParse(value, out mode))
            {
                mode = EwsEventIdTypeModeEnum.ItemId;
            }

            return mode;
        }

        private EwsVersion ExtractVersion(string value)
        {
            // A request without a version is treated as 1.1; only the exact texts "1.1" and "1.2"
            // are recognised.
            if (string.IsNullOrEmpty(value)) return EwsVersion.Ews11;

            switch (value)
            {
                case "1.1":
                    return EwsVersion.Ews11;
                case "1.2":
                    return EwsVersion.Ews12;
                default:
                    throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Request);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; derived classes that override it can release their
        /// own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
    }
}
