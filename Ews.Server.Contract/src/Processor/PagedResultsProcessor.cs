/*
 * Generic paging engine. ValidateRequest requires the inner request to be paged and turns a
 * non-empty MoreDataRef into PagingData through the subclass's ExtractPagingData.
 * ProcessRequest_Subclass then picks the page from PagingData and counts the subclass's queryable.
 * It slices one page with Skip and Take, converts it, and hands it back through
 * PushDataOntoResponse with the next page number and end flags. PagingData is the only state
 * carried from validation into processing.
 */
using System.Collections.Generic;
using System.Linq;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class PagedResultsProcessor<TOuterRequest, TOuterResponse, TEwsDataType, TQueryable, TPagingData>
        : RequestProcessorBase<TOuterRequest, TOuterResponse>
        where TOuterRequest : class, IWrappedRequest
        where TOuterResponse : class, IWrappedResponse
        where TEwsDataType : class
        where TQueryable : class
		where TPagingData : PagingData
    {
		/// <summary>
		/// Subclass hooks called during processing in this order: CreateResponse, GetQueryableList,
		/// ConvertToListOfEwsData, PushDataOntoResponse. ExtractPagingData runs earlier, during
		/// validation.
		/// </summary>
		protected abstract TOuterResponse CreateResponse();
		protected abstract IQueryable<TQueryable> GetQueryableList();
		protected abstract List<TEwsDataType> ConvertToListOfEwsData(IQueryable<TQueryable> pageOfData);
		protected abstract void PushDataOntoResponse(TOuterResponse response, List<TEwsDataType> pageOfData, bool moreDataAvailable, int nextPage, bool isLastPage);
		protected abstract TPagingData ExtractPagingData(string moreDataRef);

		protected PagedResultsProcessor()
		{
		}

		protected PagedResultsProcessor(IInformationProvider informationProvider) : base(informationProvider)
		{
		}


		protected TPagingData PagingData { get; set; }

        protected override void ValidateRequest(TOuterRequest request)
        {
            base.ValidateRequest(request);
            var innerRequest = request.GetInnerRequest() as IPagedRequest;
            if (innerRequest == null)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Request);
            }
            AssertIsValidMoreDataRef(innerRequest.GetMoreDataRef());
        }

        protected void AssertIsValidMoreDataRef(string moreDataRef)
        {
            if (!IsValidMoreDataRef(moreDataRef))
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Reference);
            }
        }

        private bool IsValidMoreDataRef(string moreDataRef)
        {
            // No reference means a first request; it is accepted without touching PagingData.
            if (string.IsNullOrEmpty(moreDataRef))
            {
                return true;
            }
            // Sets PagingData as a side effect; a null result from the subclass becomes an
            // Invalid_Reference fault.
            PagingData = ExtractPagingData(moreDataRef);
            return (PagingData != null);
        }

        protected override TOuterResponse ProcessRequest_Subclass(TOuterRequest request)
        {
            //WRAPPED Response/Request
            var response = CreateResponse(); 

            var innerResponse = response.GetInnerResponse() as IPagedResponse;
            var innerRequest = request.GetInnerRequest() as IPagedRequest;
            if (innerResponse == null || innerRequest == null)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Request);
            }

            // get the next pageNo
			var currentPage = PagingData == null ? 1 : PagingData.NextPage;

			var pageSize = innerRequest.PageSize;

            var queryableData = GetQueryableList();

            var count = queryableData.Count();

			// maximum number of pages
		    double exactPageCount = (double)count /  pageSize;
		    // Example: 25 rows with PageSize 10 give 2.5, rounded up to 3 pages. Zero rows still
		    // count as one page, so a first request gets an empty last page instead of a fault.
		    int pageCount = count == 0 ? 1 : (int)System.Math.Ceiling(exactPageCount);
            var isLastPage = currentPage == pageCount;

			// A page past the end throws Invalid_Reference. With 3 pages, NextPage 4 fails while 3
			// is served as the last page.
			if ((pageCount > 0) && (currentPage > pageCount))
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Reference);
            }

            // For page 1 of 3, moreDataAvailable is true, isLastPage is false and nextPage is 2.
            // nextPage is always currentPage plus one, even on the last page.
            var moreDataAvailable = currentPage < pageCount;
            var nextPage = currentPage + 1;

            // Page n skips (n minus 1) times PageSize rows; page 3 of the 25-row example skips 20
            // and takes the remaining 5.
            var pageOfData = queryableData.Skip((currentPage - 1)*pageSize).Take(pageSize);

            //stuff page of data onto response
            PushDataOntoResponse(response, ConvertToListOfEwsData(pageOfData), moreDataAvailable, nextPage, isLastPage);

            return response;
        }
    }
}
