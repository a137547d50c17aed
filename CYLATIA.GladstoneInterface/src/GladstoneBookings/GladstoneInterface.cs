namespace CYLATIA.GladstoneInterface.GladstoneBookings
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum SuccessFailure
    {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Failure,
        
        /// <remarks/>
        DoneWithErrors,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum ActivityType
    {
        
        /// <remarks/>
        Unspecified,
        
        /// <remarks/>
        Activities,
        
        /// <remarks/>
        Classes,
        
        /// <remarks/>
        Courses,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum ActivityTypes
    {
        
        /// <remarks/>
        Activities,
        
        /// <remarks/>
        Classes,
        
        /// <remarks/>
        Courses,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum BookingResourceType
    {
        
        /// <remarks/>
        Price,
        
        /// <remarks/>
        Resource,
        
        /// <remarks/>
        DensityResource,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum BookingStatuses
    {
        
        /// <remarks/>
        NotSet,
        
        /// <remarks/>
        Booked,
        
        /// <remarks/>
        BookedOnWaitingList,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum DisplayTypes
    {
        
        /// <remarks/>
        SummaryMergedSlots,
        
        /// <remarks/>
        Summary,
        
        /// <remarks/>
        PublicDetail,
        
        /// <remarks/>
        PrivateDetail,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum ResourceTypeIndicator
    {
        
        /// <remarks/>
        Retail,
        
        /// <remarks/>
        ResourceProduct,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum SalesInvoiceStatuses
    {
        
        /// <remarks/>
        NotSet,
        
        /// <remarks/>
        ZeroPriced,
        
        /// <remarks/>
        AmountOutstanding,
        
        /// <remarks/>
        PaidBySubscription,
        
        /// <remarks/>
        BookingFailed,
        
        /// <remarks/>
        BookedOnWaitingList,
        
        /// <remarks/>
        Paid,
        
        /// <remarks/>
        PaidByUsageSubscription,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum SlotStatus
    {
        
        /// <remarks/>
        Unavailable,
        
        /// <remarks/>
        Available,
        
        /// <remarks/>
        BookedBySelf,
        
        /// <remarks/>
        BookedOnWaitingList,
        
        /// <remarks/>
        PurchaseRestrictions,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum SlotStatuses
    {
        
        /// <remarks/>
        Available,
        
        /// <remarks/>
        Booked,
        
        /// <remarks/>
        Unavailable,
        
        /// <remarks/>
        FullyBooked,
        
        /// <remarks/>
        NoSpace,
        
        /// <remarks/>
        EntryPointRestriction,
        
        /// <remarks/>
        FullyBookedWithWaitingList,
        
        /// <remarks/>
        AvailableWithWaitingList,
        
        /// <remarks/>
        BookedOnWaitingList,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
    public enum SlotTypes
    {
        
        /// <remarks/>
        Activity,
        
        /// <remarks/>
        Class,
        
        /// <remarks/>
        Density,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", ConfigurationName="GladstoneBookings.BookingsSoap")]
    public interface BookingsSoap
    {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListBookableActivitiesClassesCourses" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        ListBookableActivitiesClassesCoursesResponse ListBookableActivitiesClassesCourses(ListBookableActivitiesClassesCoursesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListBookableActivitiesClassesCourses" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesResponse> ListBookableActivitiesClassesCoursesAsync(ListBookableActivitiesClassesCoursesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivitiesAtSite", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetActivitiesAtSiteResponse1 GetActivitiesAtSite(GetActivitiesAtSiteRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivitiesAtSite", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActivitiesAtSiteResponse1> GetActivitiesAtSiteAsync(GetActivitiesAtSiteRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListBookableActivitiesClassesCoursesBy" +
            "Date", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        ListBookableActivitiesClassesCoursesByDateResponse ListBookableActivitiesClassesCoursesByDate(ListBookableActivitiesClassesCoursesByDateRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListBookableActivitiesClassesCoursesBy" +
            "Date", ReplyAction="*")]
        System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesByDateResponse> ListBookableActivitiesClassesCoursesByDateAsync(ListBookableActivitiesClassesCoursesByDateRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListBookableActivitiesClassesCoursesBy" +
            "DateAndGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        ListBookableActivitiesClassesCoursesByDateAndGroupResponse ListBookableActivitiesClassesCoursesByDateAndGroup(ListBookableActivitiesClassesCoursesByDateAndGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListBookableActivitiesClassesCoursesBy" +
            "DateAndGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<ListBookableActivitiesClassesCoursesByDateAndGroupResponse> ListBookableActivitiesClassesCoursesByDateAndGroupAsync(ListBookableActivitiesClassesCoursesByDateAndGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeBookingForProduct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        MakeBookingForProductResponse MakeBookingForProduct(MakeBookingForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeBookingForProduct", ReplyAction="*")]
        System.Threading.Tasks.Task<MakeBookingForProductResponse> MakeBookingForProductAsync(MakeBookingForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeBooking", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        MakeBookingResponse MakeBooking(MakeBookingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeBooking", ReplyAction="*")]
        System.Threading.Tasks.Task<MakeBookingResponse> MakeBookingAsync(MakeBookingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetAvailableSlotsForProduct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetAvailableSlotsForProductResponse GetAvailableSlotsForProduct(GetAvailableSlotsForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetAvailableSlotsForProduct", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAvailableSlotsForProductResponse> GetAvailableSlotsForProductAsync(GetAvailableSlotsForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetAvailableSlots", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetAvailableSlotsResponse GetAvailableSlots(GetAvailableSlotsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetAvailableSlots", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAvailableSlotsResponse> GetAvailableSlotsAsync(GetAvailableSlotsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetAvailableBookableSlots", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetAvailableBookableSlotsResponse1 GetAvailableBookableSlots(GetAvailableBookableSlotsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetAvailableBookableSlots", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAvailableBookableSlotsResponse1> GetAvailableBookableSlotsAsync(GetAvailableBookableSlotsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/CancelBooking", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        CancelBookingResponse CancelBooking(CancelBookingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/CancelBooking", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelBookingResponse> CancelBookingAsync(CancelBookingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/RetrieveBookingPrice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        RetrieveBookingPriceResponse RetrieveBookingPrice(RetrieveBookingPriceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/RetrieveBookingPrice", ReplyAction="*")]
        System.Threading.Tasks.Task<RetrieveBookingPriceResponse> RetrieveBookingPriceAsync(RetrieveBookingPriceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/RetrieveBookingPriceForProduct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        RetrieveBookingPriceForProductResponse RetrieveBookingPriceForProduct(RetrieveBookingPriceForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/RetrieveBookingPriceForProduct", ReplyAction="*")]
        System.Threading.Tasks.Task<RetrieveBookingPriceForProductResponse> RetrieveBookingPriceForProductAsync(RetrieveBookingPriceForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivityDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetActivityDetailsResponse GetActivityDetails(GetActivityDetailsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivityDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActivityDetailsResponse> GetActivityDetailsAsync(GetActivityDetailsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivityGroups", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetActivityGroupsResponse GetActivityGroups(GetActivityGroupsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivityGroups", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActivityGroupsResponse> GetActivityGroupsAsync(GetActivityGroupsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivityGroupDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetActivityGroupDetailsResponse1 GetActivityGroupDetails(GetActivityGroupDetailsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetActivityGroupDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActivityGroupDetailsResponse1> GetActivityGroupDetailsAsync(GetActivityGroupDetailsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetResourceProducts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetResourceProductsResponse GetResourceProducts(GetResourceProductsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetResourceProducts", ReplyAction="*")]
        System.Threading.Tasks.Task<GetResourceProductsResponse> GetResourceProductsAsync(GetResourceProductsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListZeroPricedBookableActivitiesClas" +
            "sesCoursesByDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        ListZeroPricedBookableActivitiesClassesCoursesByDateResponse ListZeroPricedBookableActivitiesClassesCoursesByDate(ListZeroPricedBookableActivitiesClassesCoursesByDateRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListZeroPricedBookableActivitiesClas" +
            "sesCoursesByDate", ReplyAction="*")]
        System.Threading.Tasks.Task<ListZeroPricedBookableActivitiesClassesCoursesByDateResponse> ListZeroPricedBookableActivitiesClassesCoursesByDateAsync(ListZeroPricedBookableActivitiesClassesCoursesByDateRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListZeroPricedActivitiesByDateAndGroup" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        ListZeroPricedActivitiesByDateAndGroupResponse ListZeroPricedActivitiesByDateAndGroup(ListZeroPricedActivitiesByDateAndGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/ListZeroPricedActivitiesByDateAndGroup" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<ListZeroPricedActivitiesByDateAndGroupResponse> ListZeroPricedActivitiesByDateAndGroupAsync(ListZeroPricedActivitiesByDateAndGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeZeroPricedBookingForProduct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        MakeZeroPricedBookingForProductResponse MakeZeroPricedBookingForProduct(MakeZeroPricedBookingForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeZeroPricedBookingForProduct", ReplyAction="*")]
        System.Threading.Tasks.Task<MakeZeroPricedBookingForProductResponse> MakeZeroPricedBookingForProductAsync(MakeZeroPricedBookingForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeZeroPricedBooking", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        MakeZeroPricedBookingResponse MakeZeroPricedBooking(MakeZeroPricedBookingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/MakeZeroPricedBooking", ReplyAction="*")]
        System.Threading.Tasks.Task<MakeZeroPricedBookingResponse> MakeZeroPricedBookingAsync(MakeZeroPricedBookingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetZeroPricedAvailableSlotsForProduct" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetZeroPricedAvailableSlotsForProductResponse GetZeroPricedAvailableSlotsForProduct(GetZeroPricedAvailableSlotsForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetZeroPricedAvailableSlotsForProduct" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<GetZeroPricedAvailableSlotsForProductResponse> GetZeroPricedAvailableSlotsForProductAsync(GetZeroPricedAvailableSlotsForProductRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetZeroPricedAvailableSlots", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetZeroPricedAvailableSlotsResponse GetZeroPricedAvailableSlots(GetZeroPricedAvailableSlotsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetZeroPricedAvailableSlots", ReplyAction="*")]
        System.Threading.Tasks.Task<GetZeroPricedAvailableSlotsResponse> GetZeroPricedAvailableSlotsAsync(GetZeroPricedAvailableSlotsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/CancelBookingWithDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        CancelBookingWithDetailsResponse CancelBookingWithDetails(CancelBookingWithDetailsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/CancelBookingWithDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelBookingWithDetailsResponse> CancelBookingWithDetailsAsync(CancelBookingWithDetailsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetBookingSheet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseResponseObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRequestObject))]
        GetBookingSheetResponse GetBookingSheet(GetBookingSheetRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.gladstonemrm.com/memberwebservice/GetBookingSheet", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBookingSheetResponse> GetBookingSheetAsync(GetBookingSheetRequest request);
    }
}
