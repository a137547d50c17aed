/*
 * Base for reading items by id. After the id list check, invalid ids go to the error list. Each
 * valid id is handed to the subclass's RetrieveItemAndAddToResponse together with the shared
 * ArrayOfItemType. The subclass chooses whether an id ends up in the alarm, history or value list,
 * so item counts need not match the id count.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetItemsProcessor : RequestProcessorBase<GetItemsRequest1, GetItemsResponse1>
	{
		protected abstract void RetrieveItemAndAddToResponse(ArrayOfItemType items, string item);

		protected GetItemsProcessor()
			: this(null)
		{
		}

		protected GetItemsProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetItems; } }

		protected override void ValidateRequest(GetItemsRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetItemsRequest;
			AssertIdList(innerRequest.GetItemsIds);
		}

		protected override GetItemsResponse1 ProcessRequest_Subclass(GetItemsRequest1 request)
		{
			// All three item lists and the error list start empty rather than null, so the
			// subclass can add to any of them directly.
			var result = new GetItemsResponse1()
			{
				GetItemsResponse = new GetItemsResponse()
				{
					GetItemsItems = new ArrayOfItemType()
					{
						AlarmItems = new List<AlarmItemType>(),
						HistoryItems = new List<HistoryItemType>(),
						ValueItems = new List<ValueItemType>(),
					},
					GetItemsErrorResults = new List<ErrorResultType>(),
				}
			};
			foreach (var id in request.GetItemsRequest.GetItemsIds)
			{
				ErrorResultType errorResult;
				if (!ValidateId(id, out errorResult))
				{
					result.GetItemsResponse.GetItemsErrorResults.Add(errorResult);
				}
				else
				{
					RetrieveItemAndAddToResponse(result.GetItemsResponse.GetItemsItems, id);
				}
			}
			return result;
		}
	}
}
