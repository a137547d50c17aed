namespace CYLATIA.GladstoneInterface.GladstoneBookings {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BookingsSoapClient : System.ServiceModel.ClientBase<BookingsSoap>, BookingsSoap {
        public BookingsSoapClient() {
        }
        
        public BookingsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BookingsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BookingsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BookingsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListBookableActivitiesClassesCoursesResponse BookingsSoap.ListBookableActivitiesClassesCourses(ListBookableActivitiesClassesCoursesRequest request) {
            return base.Channel.ListBookableActivitiesClassesCourses(request);
        }
        
        public ActivityResults[] ListBookableActivitiesClassesCourses(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly) {
            ListBookableActivitiesClassesCoursesRequest inValue = new ListBookableActivitiesClassesCoursesRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            ListBookableActivitiesClassesCoursesResponse retVal = ((BookingsSoap)(this)).ListBookableActivitiesClassesCourses(inValue);
            return retVal.ListBookableActivitiesClassesCoursesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesResponse> BookingsSoap.ListBookableActivitiesClassesCoursesAsync(ListBookableActivitiesClassesCoursesRequest request) {
            return base.Channel.ListBookableActivitiesClassesCoursesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesResponse> ListBookableActivitiesClassesCoursesAsync(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly) {
            ListBookableActivitiesClassesCoursesRequest inValue = new ListBookableActivitiesClassesCoursesRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            return ((BookingsSoap)(this)).ListBookableActivitiesClassesCoursesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivitiesAtSiteResponse1 BookingsSoap.GetActivitiesAtSite(GetActivitiesAtSiteRequest1 request) {
            return base.Channel.GetActivitiesAtSite(request);
        }
        
        public GetActivitiesAtSiteResponse GetActivitiesAtSite(AuthHeader AuthHeader, GetActivitiesAtSiteRequest request) {
            GetActivitiesAtSiteRequest1 inValue = new GetActivitiesAtSiteRequest1();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            GetActivitiesAtSiteResponse1 retVal = ((BookingsSoap)(this)).GetActivitiesAtSite(inValue);
            return retVal.GetActivitiesAtSiteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActivitiesAtSiteResponse1> BookingsSoap.GetActivitiesAtSiteAsync(GetActivitiesAtSiteRequest1 request) {
            return base.Channel.GetActivitiesAtSiteAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetActivitiesAtSiteResponse1> GetActivitiesAtSiteAsync(AuthHeader AuthHeader, GetActivitiesAtSiteRequest request) {
            GetActivitiesAtSiteRequest1 inValue = new GetActivitiesAtSiteRequest1();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            return ((BookingsSoap)(this)).GetActivitiesAtSiteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListBookableActivitiesClassesCoursesByDateResponse BookingsSoap.ListBookableActivitiesClassesCoursesByDate(ListBookableActivitiesClassesCoursesByDateRequest request) {
            return base.Channel.ListBookableActivitiesClassesCoursesByDate(request);
        }
        
        public ActivityResults[] ListBookableActivitiesClassesCoursesByDate(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly, System.DateTime[] dates) {
            ListBookableActivitiesClassesCoursesByDateRequest inValue = new ListBookableActivitiesClassesCoursesByDateRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            ListBookableActivitiesClassesCoursesByDateResponse retVal = ((BookingsSoap)(this)).ListBookableActivitiesClassesCoursesByDate(inValue);
            return retVal.ListBookableActivitiesClassesCoursesByDateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesByDateResponse> BookingsSoap.ListBookableActivitiesClassesCoursesByDateAsync(ListBookableActivitiesClassesCoursesByDateRequest request) {
            return base.Channel.ListBookableActivitiesClassesCoursesByDateAsync(request);
        }
        
        public System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesByDateResponse> ListBookableActivitiesClassesCoursesByDateAsync(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly, System.DateTime[] dates) {
            ListBookableActivitiesClassesCoursesByDateRequest inValue = new ListBookableActivitiesClassesCoursesByDateRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            return ((BookingsSoap)(this)).ListBookableActivitiesClassesCoursesByDateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListBookableActivitiesClassesCoursesByDateAndGroupResponse BookingsSoap.ListBookableActivitiesClassesCoursesByDateAndGroup(ListBookableActivitiesClassesCoursesByDateAndGroupRequest request) {
            return base.Channel.ListBookableActivitiesClassesCoursesByDateAndGroup(request);
        }
        
        public ActivityResults[] ListBookableActivitiesClassesCoursesByDateAndGroup(AuthHeader AuthHeader, int memberId, string siteId, string activityGroupId, bool webBookableOnly, System.DateTime[] dates) {
            ListBookableActivitiesClassesCoursesByDateAndGroupRequest inValue = new ListBookableActivitiesClassesCoursesByDateAndGroupRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.activityGroupId = activityGroupId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            ListBookableActivitiesClassesCoursesByDateAndGroupResponse retVal = ((BookingsSoap)(this)).ListBookableActivitiesClassesCoursesByDateAndGroup(inValue);
            return retVal.ListBookableActivitiesClassesCoursesByDateAndGroupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesByDateAndGroupResponse> BookingsSoap.ListBookableActivitiesClassesCoursesByDateAndGroupAsync(ListBookableActivitiesClassesCoursesByDateAndGroupRequest request) {
            return base.Channel.ListBookableActivitiesClassesCoursesByDateAndGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesByDateAndGroupResponse> ListBookableActivitiesClassesCoursesByDateAndGroupAsync(AuthHeader AuthHeader, int memberId, string siteId, string activityGroupId, bool webBookableOnly, System.DateTime[] dates) {
            ListBookableActivitiesClassesCoursesByDateAndGroupRequest inValue = new ListBookableActivitiesClassesCoursesByDateAndGroupRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.activityGroupId = activityGroupId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            return ((BookingsSoap)(this)).ListBookableActivitiesClassesCoursesByDateAndGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeBookingForProductResponse BookingsSoap.MakeBookingForProduct(MakeBookingForProductRequest request) {
            return base.Channel.MakeBookingForProduct(request);
        }
        
        public BookingInfo MakeBookingForProduct(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberID, string[] productIds) {
            MakeBookingForProductRequest inValue = new MakeBookingForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberID = memberID;
            inValue.productIds = productIds;
            MakeBookingForProductResponse retVal = ((BookingsSoap)(this)).MakeBookingForProduct(inValue);
            return retVal.MakeBookingForProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MakeBookingForProductResponse> BookingsSoap.MakeBookingForProductAsync(MakeBookingForProductRequest request) {
            return base.Channel.MakeBookingForProductAsync(request);
        }
        
        public System.Threading.Tasks.Task<MakeBookingForProductResponse> MakeBookingForProductAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberID, string[] productIds) {
            MakeBookingForProductRequest inValue = new MakeBookingForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberID = memberID;
            inValue.productIds = productIds;
            return ((BookingsSoap)(this)).MakeBookingForProductAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeBookingResponse BookingsSoap.MakeBooking(MakeBookingRequest request) {
            return base.Channel.MakeBooking(request);
        }
        
        public int MakeBooking(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            MakeBookingRequest inValue = new MakeBookingRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            MakeBookingResponse retVal = ((BookingsSoap)(this)).MakeBooking(inValue);
            return retVal.MakeBookingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MakeBookingResponse> BookingsSoap.MakeBookingAsync(MakeBookingRequest request) {
            return base.Channel.MakeBookingAsync(request);
        }
        
        public System.Threading.Tasks.Task<MakeBookingResponse> MakeBookingAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            MakeBookingRequest inValue = new MakeBookingRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            return ((BookingsSoap)(this)).MakeBookingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAvailableSlotsForProductResponse BookingsSoap.GetAvailableSlotsForProduct(GetAvailableSlotsForProductRequest request) {
            return base.Channel.GetAvailableSlotsForProduct(request);
        }
        
        public BookingSheetSlot[] GetAvailableSlotsForProduct(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId, string[] productIds) {
            GetAvailableSlotsForProductRequest inValue = new GetAvailableSlotsForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            inValue.productIds = productIds;
            GetAvailableSlotsForProductResponse retVal = ((BookingsSoap)(this)).GetAvailableSlotsForProduct(inValue);
            return retVal.GetAvailableSlotsForProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAvailableSlotsForProductResponse> BookingsSoap.GetAvailableSlotsForProductAsync(GetAvailableSlotsForProductRequest request) {
            return base.Channel.GetAvailableSlotsForProductAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAvailableSlotsForProductResponse> GetAvailableSlotsForProductAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId, string[] productIds) {
            GetAvailableSlotsForProductRequest inValue = new GetAvailableSlotsForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            inValue.productIds = productIds;
            return ((BookingsSoap)(this)).GetAvailableSlotsForProductAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAvailableSlotsResponse BookingsSoap.GetAvailableSlots(GetAvailableSlotsRequest request) {
            return base.Channel.GetAvailableSlots(request);
        }
        
        public BookingSheetSlot[] GetAvailableSlots(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId) {
            GetAvailableSlotsRequest inValue = new GetAvailableSlotsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            GetAvailableSlotsResponse retVal = ((BookingsSoap)(this)).GetAvailableSlots(inValue);
            return retVal.GetAvailableSlotsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAvailableSlotsResponse> BookingsSoap.GetAvailableSlotsAsync(GetAvailableSlotsRequest request) {
            return base.Channel.GetAvailableSlotsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAvailableSlotsResponse> GetAvailableSlotsAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId) {
            GetAvailableSlotsRequest inValue = new GetAvailableSlotsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            return ((BookingsSoap)(this)).GetAvailableSlotsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAvailableBookableSlotsResponse1 BookingsSoap.GetAvailableBookableSlots(GetAvailableBookableSlotsRequest1 request) {
            return base.Channel.GetAvailableBookableSlots(request);
        }
        
        public GetAvailableBookableSlotsResponse GetAvailableBookableSlots(AuthHeader AuthHeader, GetAvailableBookableSlotsRequest request) {
            GetAvailableBookableSlotsRequest1 inValue = new GetAvailableBookableSlotsRequest1();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            GetAvailableBookableSlotsResponse1 retVal = ((BookingsSoap)(this)).GetAvailableBookableSlots(inValue);
            return retVal.GetAvailableBookableSlotsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAvailableBookableSlotsResponse1> BookingsSoap.GetAvailableBookableSlotsAsync(GetAvailableBookableSlotsRequest1 request) {
            return base.Channel.GetAvailableBookableSlotsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAvailableBookableSlotsResponse1> GetAvailableBookableSlotsAsync(AuthHeader AuthHeader, GetAvailableBookableSlotsRequest request) {
            GetAvailableBookableSlotsRequest1 inValue = new GetAvailableBookableSlotsRequest1();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            return ((BookingsSoap)(this)).GetAvailableBookableSlotsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelBookingResponse BookingsSoap.CancelBooking(CancelBookingRequest request) {
            return base.Channel.CancelBooking(request);
        }
        
        public SuccessFailure CancelBooking(AuthHeader AuthHeader, int memberId, int bookingId, bool returnUsage) {
            CancelBookingRequest inValue = new CancelBookingRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.bookingId = bookingId;
            inValue.returnUsage = returnUsage;
            CancelBookingResponse retVal = ((BookingsSoap)(this)).CancelBooking(inValue);
            return retVal.CancelBookingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelBookingResponse> BookingsSoap.CancelBookingAsync(CancelBookingRequest request) {
            return base.Channel.CancelBookingAsync(request);
        }
        
        public System.Threading.Tasks.Task<CancelBookingResponse> CancelBookingAsync(AuthHeader AuthHeader, int memberId, int bookingId, bool returnUsage) {
            CancelBookingRequest inValue = new CancelBookingRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.bookingId = bookingId;
            inValue.returnUsage = returnUsage;
            return ((BookingsSoap)(this)).CancelBookingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveBookingPriceResponse BookingsSoap.RetrieveBookingPrice(RetrieveBookingPriceRequest request) {
            return base.Channel.RetrieveBookingPrice(request);
        }
        
        public System.Nullable<decimal> RetrieveBookingPrice(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            RetrieveBookingPriceRequest inValue = new RetrieveBookingPriceRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            RetrieveBookingPriceResponse retVal = ((BookingsSoap)(this)).RetrieveBookingPrice(inValue);
            return retVal.RetrieveBookingPriceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveBookingPriceResponse> BookingsSoap.RetrieveBookingPriceAsync(RetrieveBookingPriceRequest request) {
            return base.Channel.RetrieveBookingPriceAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveBookingPriceResponse> RetrieveBookingPriceAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            RetrieveBookingPriceRequest inValue = new RetrieveBookingPriceRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            return ((BookingsSoap)(this)).RetrieveBookingPriceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveBookingPriceForProductResponse BookingsSoap.RetrieveBookingPriceForProduct(RetrieveBookingPriceForProductRequest request) {
            return base.Channel.RetrieveBookingPriceForProduct(request);
        }
        
        public BookingPriceInfo RetrieveBookingPriceForProduct(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId, string[] productIds) {
            RetrieveBookingPriceForProductRequest inValue = new RetrieveBookingPriceForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            inValue.productIds = productIds;
            RetrieveBookingPriceForProductResponse retVal = ((BookingsSoap)(this)).RetrieveBookingPriceForProduct(inValue);
            return retVal.RetrieveBookingPriceForProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveBookingPriceForProductResponse> BookingsSoap.RetrieveBookingPriceForProductAsync(RetrieveBookingPriceForProductRequest request) {
            return base.Channel.RetrieveBookingPriceForProductAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveBookingPriceForProductResponse> RetrieveBookingPriceForProductAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId, string[] productIds) {
            RetrieveBookingPriceForProductRequest inValue = new RetrieveBookingPriceForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            inValue.productIds = productIds;
            return ((BookingsSoap)(this)).RetrieveBookingPriceForProductAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityDetailsResponse BookingsSoap.GetActivityDetails(GetActivityDetailsRequest request) {
            return base.Channel.GetActivityDetails(request);
        }
        
        public ActivityResults GetActivityDetails(AuthHeader AuthHeader, string activityId) {
            GetActivityDetailsRequest inValue = new GetActivityDetailsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            GetActivityDetailsResponse retVal = ((BookingsSoap)(this)).GetActivityDetails(inValue);
            return retVal.GetActivityDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActivityDetailsResponse> BookingsSoap.GetActivityDetailsAsync(GetActivityDetailsRequest request) {
            return base.Channel.GetActivityDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetActivityDetailsResponse> GetActivityDetailsAsync(AuthHeader AuthHeader, string activityId) {
            GetActivityDetailsRequest inValue = new GetActivityDetailsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            return ((BookingsSoap)(this)).GetActivityDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityGroupsResponse BookingsSoap.GetActivityGroups(GetActivityGroupsRequest request) {
            return base.Channel.GetActivityGroups(request);
        }
        
        public ActivityGroup[] GetActivityGroups(AuthHeader AuthHeader, string siteId, bool webBookableOnly) {
            GetActivityGroupsRequest inValue = new GetActivityGroupsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            GetActivityGroupsResponse retVal = ((BookingsSoap)(this)).GetActivityGroups(inValue);
            return retVal.GetActivityGroupsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActivityGroupsResponse> BookingsSoap.GetActivityGroupsAsync(GetActivityGroupsRequest request) {
            return base.Channel.GetActivityGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetActivityGroupsResponse> GetActivityGroupsAsync(AuthHeader AuthHeader, string siteId, bool webBookableOnly) {
            GetActivityGroupsRequest inValue = new GetActivityGroupsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            return ((BookingsSoap)(this)).GetActivityGroupsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityGroupDetailsResponse1 BookingsSoap.GetActivityGroupDetails(GetActivityGroupDetailsRequest1 request) {
            return base.Channel.GetActivityGroupDetails(request);
        }
        
        public GetActivityGroupDetailsResponse GetActivityGroupDetails(AuthHeader AuthHeader, GetActivityGroupDetailsRequest request) {
            GetActivityGroupDetailsRequest1 inValue = new GetActivityGroupDetailsRequest1();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            GetActivityGroupDetailsResponse1 retVal = ((BookingsSoap)(this)).GetActivityGroupDetails(inValue);
            return retVal.GetActivityGroupDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActivityGroupDetailsResponse1> BookingsSoap.GetActivityGroupDetailsAsync(GetActivityGroupDetailsRequest1 request) {
            return base.Channel.GetActivityGroupDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetActivityGroupDetailsResponse1> GetActivityGroupDetailsAsync(AuthHeader AuthHeader, GetActivityGroupDetailsRequest request) {
            GetActivityGroupDetailsRequest1 inValue = new GetActivityGroupDetailsRequest1();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            return ((BookingsSoap)(this)).GetActivityGroupDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceProductsResponse BookingsSoap.GetResourceProducts(GetResourceProductsRequest request) {
            return base.Channel.GetResourceProducts(request);
        }
        
        public string[] GetResourceProducts(AuthHeader AuthHeader, string resourceGroupId) {
            GetResourceProductsRequest inValue = new GetResourceProductsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.resourceGroupId = resourceGroupId;
            GetResourceProductsResponse retVal = ((BookingsSoap)(this)).GetResourceProducts(inValue);
            return retVal.GetResourceProductsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResourceProductsResponse> BookingsSoap.GetResourceProductsAsync(GetResourceProductsRequest request) {
            return base.Channel.GetResourceProductsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResourceProductsResponse> GetResourceProductsAsync(AuthHeader AuthHeader, string resourceGroupId) {
            GetResourceProductsRequest inValue = new GetResourceProductsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.resourceGroupId = resourceGroupId;
            return ((BookingsSoap)(this)).GetResourceProductsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListZeroPricedBookableActivitiesClassesCoursesByDateResponse BookingsSoap.ListZeroPricedBookableActivitiesClassesCoursesByDate(ListZeroPricedBookableActivitiesClassesCoursesByDateRequest request) {
            return base.Channel.ListZeroPricedBookableActivitiesClassesCoursesByDate(request);
        }
        
        public ActivityProductResults[] ListZeroPricedBookableActivitiesClassesCoursesByDate(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly, System.DateTime[] dates) {
            ListZeroPricedBookableActivitiesClassesCoursesByDateRequest inValue = new ListZeroPricedBookableActivitiesClassesCoursesByDateRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            ListZeroPricedBookableActivitiesClassesCoursesByDateResponse retVal = ((BookingsSoap)(this)).ListZeroPricedBookableActivitiesClassesCoursesByDate(inValue);
            return retVal.ListZeroPricedBookableActivitiesClassesCoursesByDateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListZeroPricedBookableActivitiesClassesCoursesByDateResponse> BookingsSoap.ListZeroPricedBookableActivitiesClassesCoursesByDateAsync(ListZeroPricedBookableActivitiesClassesCoursesByDateRequest request) {
            return base.Channel.ListZeroPricedBookableActivitiesClassesCoursesByDateAsync(request);
        }
        
        public System.Threading.Tasks.Task<ListZeroPricedBookableActivitiesClassesCoursesByDateResponse> ListZeroPricedBookableActivitiesClassesCoursesByDateAsync(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly, System.DateTime[] dates) {
            ListZeroPricedBookableActivitiesClassesCoursesByDateRequest inValue = new ListZeroPricedBookableActivitiesClassesCoursesByDateRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            return ((BookingsSoap)(this)).ListZeroPricedBookableActivitiesClassesCoursesByDateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListZeroPricedActivitiesByDateAndGroupResponse BookingsSoap.ListZeroPricedActivitiesByDateAndGroup(ListZeroPricedActivitiesByDateAndGroupRequest request) {
            return base.Channel.ListZeroPricedActivitiesByDateAndGroup(request);
        }
        
        public ActivityProductResults[] ListZeroPricedActivitiesByDateAndGroup(AuthHeader AuthHeader, int memberId, string siteId, string activityGroupId, bool webBookableOnly, System.DateTime[] dates) {
            ListZeroPricedActivitiesByDateAndGroupRequest inValue = new ListZeroPricedActivitiesByDateAndGroupRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.activityGroupId = activityGroupId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            ListZeroPricedActivitiesByDateAndGroupResponse retVal = ((BookingsSoap)(this)).ListZeroPricedActivitiesByDateAndGroup(inValue);
            return retVal.ListZeroPricedActivitiesByDateAndGroupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListZeroPricedActivitiesByDateAndGroupResponse> BookingsSoap.ListZeroPricedActivitiesByDateAndGroupAsync(ListZeroPricedActivitiesByDateAndGroupRequest request) {
            return base.Channel.ListZeroPricedActivitiesByDateAndGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<ListZeroPricedActivitiesByDateAndGroupResponse> ListZeroPricedActivitiesByDateAndGroupAsync(AuthHeader AuthHeader, int memberId, string siteId, string activityGroupId, bool webBookableOnly, System.DateTime[] dates) {
            ListZeroPricedActivitiesByDateAndGroupRequest inValue = new ListZeroPricedActivitiesByDateAndGroupRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.siteId = siteId;
            inValue.activityGroupId = activityGroupId;
            inValue.webBookableOnly = webBookableOnly;
            inValue.dates = dates;
            return ((BookingsSoap)(this)).ListZeroPricedActivitiesByDateAndGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeZeroPricedBookingForProductResponse BookingsSoap.MakeZeroPricedBookingForProduct(MakeZeroPricedBookingForProductRequest request) {
            return base.Channel.MakeZeroPricedBookingForProduct(request);
        }
        
        public BookingInfo MakeZeroPricedBookingForProduct(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberID, string[] productIds) {
            MakeZeroPricedBookingForProductRequest inValue = new MakeZeroPricedBookingForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberID = memberID;
            inValue.productIds = productIds;
            MakeZeroPricedBookingForProductResponse retVal = ((BookingsSoap)(this)).MakeZeroPricedBookingForProduct(inValue);
            return retVal.MakeZeroPricedBookingForProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MakeZeroPricedBookingForProductResponse> BookingsSoap.MakeZeroPricedBookingForProductAsync(MakeZeroPricedBookingForProductRequest request) {
            return base.Channel.MakeZeroPricedBookingForProductAsync(request);
        }
        
        public System.Threading.Tasks.Task<MakeZeroPricedBookingForProductResponse> MakeZeroPricedBookingForProductAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberID, string[] productIds) {
            MakeZeroPricedBookingForProductRequest inValue = new MakeZeroPricedBookingForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberID = memberID;
            inValue.productIds = productIds;
            return ((BookingsSoap)(this)).MakeZeroPricedBookingForProductAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeZeroPricedBookingResponse BookingsSoap.MakeZeroPricedBooking(MakeZeroPricedBookingRequest request) {
            return base.Channel.MakeZeroPricedBooking(request);
        }
        
        public int MakeZeroPricedBooking(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            MakeZeroPricedBookingRequest inValue = new MakeZeroPricedBookingRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            MakeZeroPricedBookingResponse retVal = ((BookingsSoap)(this)).MakeZeroPricedBooking(inValue);
            return retVal.MakeZeroPricedBookingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MakeZeroPricedBookingResponse> BookingsSoap.MakeZeroPricedBookingAsync(MakeZeroPricedBookingRequest request) {
            return base.Channel.MakeZeroPricedBookingAsync(request);
        }
        
        public System.Threading.Tasks.Task<MakeZeroPricedBookingResponse> MakeZeroPricedBookingAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            MakeZeroPricedBookingRequest inValue = new MakeZeroPricedBookingRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.memberId = memberId;
            return ((BookingsSoap)(this)).MakeZeroPricedBookingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetZeroPricedAvailableSlotsForProductResponse BookingsSoap.GetZeroPricedAvailableSlotsForProduct(GetZeroPricedAvailableSlotsForProductRequest request) {
            return base.Channel.GetZeroPricedAvailableSlotsForProduct(request);
        }
        
        public BookingSheetSlot[] GetZeroPricedAvailableSlotsForProduct(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId, string[] productIds) {
            GetZeroPricedAvailableSlotsForProductRequest inValue = new GetZeroPricedAvailableSlotsForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            inValue.productIds = productIds;
            GetZeroPricedAvailableSlotsForProductResponse retVal = ((BookingsSoap)(this)).GetZeroPricedAvailableSlotsForProduct(inValue);
            return retVal.GetZeroPricedAvailableSlotsForProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetZeroPricedAvailableSlotsForProductResponse> BookingsSoap.GetZeroPricedAvailableSlotsForProductAsync(GetZeroPricedAvailableSlotsForProductRequest request) {
            return base.Channel.GetZeroPricedAvailableSlotsForProductAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetZeroPricedAvailableSlotsForProductResponse> GetZeroPricedAvailableSlotsForProductAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId, string[] productIds) {
            GetZeroPricedAvailableSlotsForProductRequest inValue = new GetZeroPricedAvailableSlotsForProductRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            inValue.productIds = productIds;
            return ((BookingsSoap)(this)).GetZeroPricedAvailableSlotsForProductAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetZeroPricedAvailableSlotsResponse BookingsSoap.GetZeroPricedAvailableSlots(GetZeroPricedAvailableSlotsRequest request) {
            return base.Channel.GetZeroPricedAvailableSlots(request);
        }
        
        public BookingSheetSlot[] GetZeroPricedAvailableSlots(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId) {
            GetZeroPricedAvailableSlotsRequest inValue = new GetZeroPricedAvailableSlotsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            GetZeroPricedAvailableSlotsResponse retVal = ((BookingsSoap)(this)).GetZeroPricedAvailableSlots(inValue);
            return retVal.GetZeroPricedAvailableSlotsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetZeroPricedAvailableSlotsResponse> BookingsSoap.GetZeroPricedAvailableSlotsAsync(GetZeroPricedAvailableSlotsRequest request) {
            return base.Channel.GetZeroPricedAvailableSlotsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetZeroPricedAvailableSlotsResponse> GetZeroPricedAvailableSlotsAsync(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId) {
            GetZeroPricedAvailableSlotsRequest inValue = new GetZeroPricedAvailableSlotsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.activityId = activityId;
            inValue.startDateTime = startDateTime;
            inValue.endDateTime = endDateTime;
            inValue.memberId = memberId;
            return ((BookingsSoap)(this)).GetZeroPricedAvailableSlotsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelBookingWithDetailsResponse BookingsSoap.CancelBookingWithDetails(CancelBookingWithDetailsRequest request) {
            return base.Channel.CancelBookingWithDetails(request);
        }
        
        public SuccessFailureWithMessage CancelBookingWithDetails(AuthHeader AuthHeader, int memberId, int bookingId, bool returnUsage) {
            CancelBookingWithDetailsRequest inValue = new CancelBookingWithDetailsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.bookingId = bookingId;
            inValue.returnUsage = returnUsage;
            CancelBookingWithDetailsResponse retVal = ((BookingsSoap)(this)).CancelBookingWithDetails(inValue);
            return retVal.CancelBookingWithDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelBookingWithDetailsResponse> BookingsSoap.CancelBookingWithDetailsAsync(CancelBookingWithDetailsRequest request) {
            return base.Channel.CancelBookingWithDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<CancelBookingWithDetailsResponse> CancelBookingWithDetailsAsync(AuthHeader AuthHeader, int memberId, int bookingId, bool returnUsage) {
            CancelBookingWithDetailsRequest inValue = new CancelBookingWithDetailsRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.memberId = memberId;
            inValue.bookingId = bookingId;
            inValue.returnUsage = returnUsage;
            return ((BookingsSoap)(this)).CancelBookingWithDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBookingSheetResponse BookingsSoap.GetBookingSheet(GetBookingSheetRequest request) {
            return base.Channel.GetBookingSheet(request);
        }
        
        public BookingSheet GetBookingSheet(AuthHeader AuthHeader, BookingSheetRequest request) {
            GetBookingSheetRequest inValue = new GetBookingSheetRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            GetBookingSheetResponse retVal = ((BookingsSoap)(this)).GetBookingSheet(inValue);
            return retVal.GetBookingSheetResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetBookingSheetResponse> BookingsSoap.GetBookingSheetAsync(GetBookingSheetRequest request) {
            return base.Channel.GetBookingSheetAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetBookingSheetResponse> GetBookingSheetAsync(AuthHeader AuthHeader, BookingSheetRequest request) {
            GetBookingSheetRequest inValue = new GetBookingSheetRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.request = request;
            return ((BookingsSoap)(this)).GetBookingSheetAsync(inValue);
        }
    }
}
