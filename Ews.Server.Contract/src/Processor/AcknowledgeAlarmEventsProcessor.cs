/*
 * Base for acknowledging alarm events. ValidateRequest checks the id list. ProcessRequest_Subclass
 * then walks the ids in order and adds exactly one ResultType per id, so the results line up
 * one-to-one with the request. Each id passes through a fixed chain: id validity, then already
 * acknowledged, then acknowledgeable. Only an id that clears all three reaches the subclass's
 * AcknowledgeAlarm; otherwise the first failing check supplies the failed result.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class AcknowledgeAlarmEventsProcessor : RequestProcessorBase<AcknowledgeAlarmEventsRequest1, AcknowledgeAlarmEventsResponse1>
	{
		/// <summary>
		/// Subclass hooks queried once per id; AcknowledgeAlarm is only reached after both checks
		/// pass.
		/// </summary>
		protected abstract bool IsAcknowledged(string id);
		protected abstract bool IsAcknowledgeable(string id);
		protected abstract ResultType AcknowledgeAlarm(string id);

		protected AcknowledgeAlarmEventsProcessor() : this(null) { }

		protected AcknowledgeAlarmEventsProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.AcknowledgeAlarmEvents; } }

		protected override void ValidateRequest(AcknowledgeAlarmEventsRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.AcknowledgeAlarmEventsRequest;
			AssertIdList(innerRequest.AcknowledgeAlarmEventsIds);
		}

		protected override AcknowledgeAlarmEventsResponse1 ProcessRequest_Subclass(AcknowledgeAlarmEventsRequest1 request)
		{
			var result = new AcknowledgeAlarmEventsResponse1()
			{
				AcknowledgeAlarmEventsResponse = new AcknowledgeAlarmEventsResponse()
				{
					AcknowledgeAlarmEventsResults = new List<ResultType>()
				}
			};
			foreach (var id in request.AcknowledgeAlarmEventsRequest.AcknowledgeAlarmEventsIds)
			{
				ResultType errorResult;
				if (!ValidateId(id, out errorResult))
				{
					result.AcknowledgeAlarmEventsResponse.AcknowledgeAlarmEventsResults.Add(errorResult);
				}
				else if (IsAcknowledged(id, out errorResult))
				{
					result.AcknowledgeAlarmEventsResponse.AcknowledgeAlarmEventsResults.Add(errorResult);
				}
				else if (!IsAcknowledgeable(id, out errorResult))
				{
					result.AcknowledgeAlarmEventsResponse.AcknowledgeAlarmEventsResults.Add(errorResult);
				}
				else
				{
					result.AcknowledgeAlarmEventsResponse.AcknowledgeAlarmEventsResults.Add(AcknowledgeAlarm(id));
				}
			}
			return result;
		}

		/// <summary>
		/// Its sense is the reverse of IsAcknowledgeable below. It returns true when the alarm is
		/// already acknowledged, which is the failure case, and then supplies a failed result with
		/// the Already_Acknowledged message. Otherwise the out value stays null.
		/// </summary>
		private bool IsAcknowledged(string id, out ResultType resultType)
		{
			resultType = null;
			if (IsAcknowledged(id))
			{
				var tempResult = new ResultType();
				tempResult.Id = id;
				tempResult.Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Already_Acknowledged);
				tempResult.Success = false;
				resultType = tempResult;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false, with a failed Not_Acknowledgeable result, when the subclass says the id
		/// cannot be acknowledged. On the true path the out value stays null and the caller never
		/// adds it.
		/// </summary>
		private bool IsAcknowledgeable(string id, out ResultType resultType)
		{
			resultType = null;
			if (!IsAcknowledgeable(id))
			{
				var tempResult = new ResultType();
				tempResult.Id = id;
				tempResult.Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Not_Acknowledgeable);
				tempResult.Success = false;
				resultType = tempResult;
				return false;
			}
			return true;
		}
	}
}
