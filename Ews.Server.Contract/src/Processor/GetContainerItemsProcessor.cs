/*
 * Base for fetching container items by id. Validation requires an id list and refuses any
 * more-data reference; processing is sealed and answers in one pass without paging. Each id lands
 * in exactly one of two lists: the error results for ids failing ValidateId, or the items returned
 * by the subclass's GetContainerItem.
 */
using System.Collections.Generic;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetContainerItemsProcessor : RequestProcessorBase<GetContainerItemsRequest1, GetContainerItemsResponse1>
	{
		protected abstract ContainerItemType GetContainerItem(string itemId);

		protected GetContainerItemsProcessor() : this(null) { }

		protected GetContainerItemsProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetContainerItems; } }

		protected override void ValidateRequest(GetContainerItemsRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetContainerItemsRequest;
			AssertIdList(innerRequest.GetContainerItemsIds);
			// A non-empty reference fails with Invalid_Reference; a null or empty one is accepted.
			if (!string.IsNullOrEmpty(innerRequest.GetMoreDataRef()))
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Reference);
			}
		}

		/// <summary>
		/// Sealed, so subclasses only supply GetContainerItem, which is called once per valid id.
		/// Item order follows the valid ids in request order.
		/// </summary>
		protected sealed override GetContainerItemsResponse1 ProcessRequest_Subclass(GetContainerItemsRequest1 request)
		{
			var result = new GetContainerItemsResponse1()
			{
				GetContainerItemsResponse = new GetContainerItemsResponse()
				{
					GetContainerItemsItems = new List<ContainerItemType>(),
					GetContainerItemsErrorResults = new List<ErrorResultType>(),
				}
			};
			foreach (var id in request.GetContainerItemsRequest.GetContainerItemsIds)
			{
				ErrorResultType errorResult;
				if (!ValidateId(id, out errorResult))
				{
					result.GetContainerItemsResponse.GetContainerItemsErrorResults.Add(errorResult);
				}
				else
				{
					result.GetContainerItemsResponse.GetContainerItemsItems.Add(GetContainerItem(id));
				}
			}
			return result;
		}
	}
}
