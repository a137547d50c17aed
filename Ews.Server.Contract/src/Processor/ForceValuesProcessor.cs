/*
 * Base for forcing values on items. After the item list is checked, each item runs through id
 * validity, then forceability, then value validity. Only items that pass all three reach the
 * subclass's ForceValue. Every item contributes exactly one ResultType, either its first failure
 * or ForceValue's own result, so the results follow request order.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class ForceValuesProcessor : RequestProcessorBase<ForceValuesRequest1, ForceValuesResponse1>
	{
		protected abstract ResultType ForceValue(ValueTypeStateless item);
		protected abstract bool IsForceable(string id);
		protected abstract bool IsValidValue(string id, string value);
		protected ForceValuesProcessor() : this(null) { }

		protected ForceValuesProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.ForceValues; } }

		protected override void ValidateRequest(ForceValuesRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.ForceValuesRequest;
			AssertIdList(innerRequest.ForceValuesItems);
		}

		protected override ForceValuesResponse1 ProcessRequest_Subclass(ForceValuesRequest1 request)
		{
			var result = new ForceValuesResponse1()
			{
				ForceValuesResponse = new ForceValuesResponse()
				{
					ForceValuesResults = new List<ResultType>()
				}
			};
			foreach (var item in request.ForceValuesRequest.ForceValuesItems)
			{
				ResultType errorResult;
				// The first two checks use only item.Id; item.Value is first looked at by
				// IsValidValue.
				if (!ValidateId(item.Id, out errorResult))
				{
					result.ForceValuesResponse.ForceValuesResults.Add(errorResult);
				}
				else if (!IsForceable(item.Id, out errorResult))
				{
					result.ForceValuesResponse.ForceValuesResults.Add(errorResult);
				}
				else if (!IsValidValue(item.Id, item.Value, out errorResult))
				{
					result.ForceValuesResponse.ForceValuesResults.Add(errorResult);
				}
				else
				{
					result.ForceValuesResponse.ForceValuesResults.Add(ForceValue(item));
				}
			}
			return result;
		}

		/// <summary>
		/// Wraps the abstract check. A non-forceable id yields a failed result whose Not_Forceable
		/// message is built with the id. Success is signalled by the out value still being null.
		/// </summary>
		private bool IsForceable(string id, out ResultType result)
		{
			result = null;
			if (!IsForceable(id))
			{
				var resultType = new ResultType();
				resultType.Id = id;
				resultType.Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Not_Forceable, id);
				resultType.Success = false;
				result = resultType;
			}
			return result == null;
		}

		/// <summary>
		/// A rejected value gets the shared Invalid_Value result from
		/// CreateDataTypeInconsistendResult rather than a message of its own.
		/// </summary>
		private bool IsValidValue(string id, string value, out ResultType result)
		{
			result = null;
			if (!IsValidValue(id, value))
			{
				result = this.CreateDataTypeInconsistendResult(id);
			}
			return result == null;
		}
	}
}
