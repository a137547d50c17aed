namespace CYLATIA.GladstoneInterface.GladstoneBookings {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListBookableActivitiesClassesCourses", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListBookableActivitiesClassesCoursesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public string siteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public bool webBookableOnly;
        
        public ListBookableActivitiesClassesCoursesRequest() {
        }
        
        public ListBookableActivitiesClassesCoursesRequest(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.siteId = siteId;
            this.webBookableOnly = webBookableOnly;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListBookableActivitiesClassesCoursesResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListBookableActivitiesClassesCoursesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ActivityResults[] ListBookableActivitiesClassesCoursesResult;
        
        public ListBookableActivitiesClassesCoursesResponse() {
        }
        
        public ListBookableActivitiesClassesCoursesResponse(ActivityResults[] ListBookableActivitiesClassesCoursesResult) {
            this.ListBookableActivitiesClassesCoursesResult = ListBookableActivitiesClassesCoursesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivitiesAtSiteResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivitiesAtSiteResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public GetActivitiesAtSiteResponse GetActivitiesAtSiteResult;
        
        public GetActivitiesAtSiteResponse1() {
        }
        
        public GetActivitiesAtSiteResponse1(GetActivitiesAtSiteResponse GetActivitiesAtSiteResult) {
            this.GetActivitiesAtSiteResult = GetActivitiesAtSiteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListBookableActivitiesClassesCoursesByDateResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListBookableActivitiesClassesCoursesByDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ActivityResults[] ListBookableActivitiesClassesCoursesByDateResult;
        
        public ListBookableActivitiesClassesCoursesByDateResponse() {
        }
        
        public ListBookableActivitiesClassesCoursesByDateResponse(ActivityResults[] ListBookableActivitiesClassesCoursesByDateResult) {
            this.ListBookableActivitiesClassesCoursesByDateResult = ListBookableActivitiesClassesCoursesByDateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListBookableActivitiesClassesCoursesByDateAndGroupResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListBookableActivitiesClassesCoursesByDateAndGroupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ActivityResults[] ListBookableActivitiesClassesCoursesByDateAndGroupResult;
        
        public ListBookableActivitiesClassesCoursesByDateAndGroupResponse() {
        }
        
        public ListBookableActivitiesClassesCoursesByDateAndGroupResponse(ActivityResults[] ListBookableActivitiesClassesCoursesByDateAndGroupResult) {
            this.ListBookableActivitiesClassesCoursesByDateAndGroupResult = ListBookableActivitiesClassesCoursesByDateAndGroupResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeBookingForProductResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeBookingForProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public BookingInfo MakeBookingForProductResult;
        
        public MakeBookingForProductResponse() {
        }
        
        public MakeBookingForProductResponse(BookingInfo MakeBookingForProductResult) {
            this.MakeBookingForProductResult = MakeBookingForProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeBookingResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeBookingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int MakeBookingResult;
        
        public MakeBookingResponse() {
        }
        
        public MakeBookingResponse(int MakeBookingResult) {
            this.MakeBookingResult = MakeBookingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableSlotsForProductResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetAvailableSlotsForProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BookingSheetSlot[] GetAvailableSlotsForProductResult;
        
        public GetAvailableSlotsForProductResponse() {
        }
        
        public GetAvailableSlotsForProductResponse(BookingSheetSlot[] GetAvailableSlotsForProductResult) {
            this.GetAvailableSlotsForProductResult = GetAvailableSlotsForProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableSlotsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetAvailableSlotsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BookingSheetSlot[] GetAvailableSlotsResult;
        
        public GetAvailableSlotsResponse() {
        }
        
        public GetAvailableSlotsResponse(BookingSheetSlot[] GetAvailableSlotsResult) {
            this.GetAvailableSlotsResult = GetAvailableSlotsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableBookableSlotsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetAvailableBookableSlotsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public GetAvailableBookableSlotsResponse GetAvailableBookableSlotsResult;
        
        public GetAvailableBookableSlotsResponse1() {
        }
        
        public GetAvailableBookableSlotsResponse1(GetAvailableBookableSlotsResponse GetAvailableBookableSlotsResult) {
            this.GetAvailableBookableSlotsResult = GetAvailableBookableSlotsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBookingResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class CancelBookingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public SuccessFailure CancelBookingResult;
        
        public CancelBookingResponse() {
        }
        
        public CancelBookingResponse(SuccessFailure CancelBookingResult) {
            this.CancelBookingResult = CancelBookingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveBookingPriceResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class RetrieveBookingPriceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> RetrieveBookingPriceResult;
        
        public RetrieveBookingPriceResponse() {
        }
        
        public RetrieveBookingPriceResponse(System.Nullable<decimal> RetrieveBookingPriceResult) {
            this.RetrieveBookingPriceResult = RetrieveBookingPriceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveBookingPriceForProductResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class RetrieveBookingPriceForProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public BookingPriceInfo RetrieveBookingPriceForProductResult;
        
        public RetrieveBookingPriceForProductResponse() {
        }
        
        public RetrieveBookingPriceForProductResponse(BookingPriceInfo RetrieveBookingPriceForProductResult) {
            this.RetrieveBookingPriceForProductResult = RetrieveBookingPriceForProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityDetailsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivityDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public ActivityResults GetActivityDetailsResult;
        
        public GetActivityDetailsResponse() {
        }
        
        public GetActivityDetailsResponse(ActivityResults GetActivityDetailsResult) {
            this.GetActivityDetailsResult = GetActivityDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityGroupsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivityGroupsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ActivityGroup[] GetActivityGroupsResult;
        
        public GetActivityGroupsResponse() {
        }
        
        public GetActivityGroupsResponse(ActivityGroup[] GetActivityGroupsResult) {
            this.GetActivityGroupsResult = GetActivityGroupsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityGroupDetailsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivityGroupDetailsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public GetActivityGroupDetailsResponse GetActivityGroupDetailsResult;
        
        public GetActivityGroupDetailsResponse1() {
        }
        
        public GetActivityGroupDetailsResponse1(GetActivityGroupDetailsResponse GetActivityGroupDetailsResult) {
            this.GetActivityGroupDetailsResult = GetActivityGroupDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceProductsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetResourceProductsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string[] GetResourceProductsResult;
        
        public GetResourceProductsResponse() {
        }
        
        public GetResourceProductsResponse(string[] GetResourceProductsResult) {
            this.GetResourceProductsResult = GetResourceProductsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListZeroPricedBookableActivitiesClassesCoursesByDateResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListZeroPricedBookableActivitiesClassesCoursesByDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ActivityProductResults[] ListZeroPricedBookableActivitiesClassesCoursesByDateResult;
        
        public ListZeroPricedBookableActivitiesClassesCoursesByDateResponse() {
        }
        
        public ListZeroPricedBookableActivitiesClassesCoursesByDateResponse(ActivityProductResults[] ListZeroPricedBookableActivitiesClassesCoursesByDateResult) {
            this.ListZeroPricedBookableActivitiesClassesCoursesByDateResult = ListZeroPricedBookableActivitiesClassesCoursesByDateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListZeroPricedActivitiesByDateAndGroupResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListZeroPricedActivitiesByDateAndGroupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ActivityProductResults[] ListZeroPricedActivitiesByDateAndGroupResult;
        
        public ListZeroPricedActivitiesByDateAndGroupResponse() {
        }
        
        public ListZeroPricedActivitiesByDateAndGroupResponse(ActivityProductResults[] ListZeroPricedActivitiesByDateAndGroupResult) {
            this.ListZeroPricedActivitiesByDateAndGroupResult = ListZeroPricedActivitiesByDateAndGroupResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeZeroPricedBookingForProductResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeZeroPricedBookingForProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public BookingInfo MakeZeroPricedBookingForProductResult;
        
        public MakeZeroPricedBookingForProductResponse() {
        }
        
        public MakeZeroPricedBookingForProductResponse(BookingInfo MakeZeroPricedBookingForProductResult) {
            this.MakeZeroPricedBookingForProductResult = MakeZeroPricedBookingForProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeZeroPricedBookingResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeZeroPricedBookingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int MakeZeroPricedBookingResult;
        
        public MakeZeroPricedBookingResponse() {
        }
        
        public MakeZeroPricedBookingResponse(int MakeZeroPricedBookingResult) {
            this.MakeZeroPricedBookingResult = MakeZeroPricedBookingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZeroPricedAvailableSlotsForProductResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetZeroPricedAvailableSlotsForProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BookingSheetSlot[] GetZeroPricedAvailableSlotsForProductResult;
        
        public GetZeroPricedAvailableSlotsForProductResponse() {
        }
        
        public GetZeroPricedAvailableSlotsForProductResponse(BookingSheetSlot[] GetZeroPricedAvailableSlotsForProductResult) {
            this.GetZeroPricedAvailableSlotsForProductResult = GetZeroPricedAvailableSlotsForProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZeroPricedAvailableSlotsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetZeroPricedAvailableSlotsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BookingSheetSlot[] GetZeroPricedAvailableSlotsResult;
        
        public GetZeroPricedAvailableSlotsResponse() {
        }
        
        public GetZeroPricedAvailableSlotsResponse(BookingSheetSlot[] GetZeroPricedAvailableSlotsResult) {
            this.GetZeroPricedAvailableSlotsResult = GetZeroPricedAvailableSlotsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBookingWithDetailsResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class CancelBookingWithDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public SuccessFailureWithMessage CancelBookingWithDetailsResult;
        
        public CancelBookingWithDetailsResponse() {
        }
        
        public CancelBookingWithDetailsResponse(SuccessFailureWithMessage CancelBookingWithDetailsResult) {
            this.CancelBookingWithDetailsResult = CancelBookingWithDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBookingSheetResponse", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetBookingSheetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public BookingSheet GetBookingSheetResult;
        
        public GetBookingSheetResponse() {
        }
        
        public GetBookingSheetResponse(BookingSheet GetBookingSheetResult) {
            this.GetBookingSheetResult = GetBookingSheetResult;
        }
    }
}
