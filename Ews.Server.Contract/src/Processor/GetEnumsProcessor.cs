/*
 * Base for looking up enumerations by id. After the id list check, each id either goes to the
 * error list when ValidateId fails, or through the subclass's RetrievEnum into the enums list.
 * Each id adds one entry in total, so the two list counts sum to the number of ids.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetEnumsProcessor : RequestProcessorBase<GetEnumsRequest1, GetEnumsResponse1>
	{
		protected abstract EnumsType RetrievEnum(string item);

		protected GetEnumsProcessor() : this(null) { }

		protected GetEnumsProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetEnums; } }

		protected override void ValidateRequest(GetEnumsRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetEnumsRequest;
			AssertIdList(innerRequest.GetEnumIds);
		}

		protected override GetEnumsResponse1 ProcessRequest_Subclass(GetEnumsRequest1 request)
		{
			var result = new GetEnumsResponse1()
			{
				GetEnumsResponse = new GetEnumsResponse()
				{
					GetEnumsEnums = new List<EnumsType>(),
					GetEnumsErrorResults = new List<ErrorResultType>(),
				}
			};
			foreach (var id in request.GetEnumsRequest.GetEnumIds)
			{
				ErrorResultType errorResult;
				if (!ValidateId(id, out errorResult))
				{
					result.GetEnumsResponse.GetEnumsErrorResults.Add(errorResult);
				}
				else
				{
					// Whatever RetrievEnum returns is added unchanged, so a null return becomes a
					// null entry.
					result.GetEnumsResponse.GetEnumsEnums.Add(RetrievEnum(id));
				}
			}
			return result;
		}
	}
}
