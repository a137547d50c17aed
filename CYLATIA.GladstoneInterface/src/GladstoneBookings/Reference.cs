namespace CYLATIA.GladstoneInterface.GladstoneBookings {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivitiesAtSite", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivitiesAtSiteRequest1 {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public GetActivitiesAtSiteRequest request;
        
        public GetActivitiesAtSiteRequest1() {
        }
        
        public GetActivitiesAtSiteRequest1(AuthHeader AuthHeader, GetActivitiesAtSiteRequest request) {
            this.AuthHeader = AuthHeader;
            this.request = request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListBookableActivitiesClassesCoursesByDate", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListBookableActivitiesClassesCoursesByDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public string siteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public bool webBookableOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public System.DateTime[] dates;
        
        public ListBookableActivitiesClassesCoursesByDateRequest() {
        }
        
        public ListBookableActivitiesClassesCoursesByDateRequest(AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly, System.DateTime[] dates) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.siteId = siteId;
            this.webBookableOnly = webBookableOnly;
            this.dates = dates;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListBookableActivitiesClassesCoursesByDateAndGroup", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListBookableActivitiesClassesCoursesByDateAndGroupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public string siteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public string activityGroupId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public bool webBookableOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=4)]
        public System.DateTime[] dates;
        
        public ListBookableActivitiesClassesCoursesByDateAndGroupRequest() {
        }
        
        public ListBookableActivitiesClassesCoursesByDateAndGroupRequest(AuthHeader AuthHeader, int memberId, string siteId, string activityGroupId, bool webBookableOnly, System.DateTime[] dates) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.siteId = siteId;
            this.activityGroupId = activityGroupId;
            this.webBookableOnly = webBookableOnly;
            this.dates = dates;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeBookingForProduct", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeBookingForProductRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public int memberID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public string[] productIds;
        
        public MakeBookingForProductRequest() {
        }
        
        public MakeBookingForProductRequest(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberID, string[] productIds) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.memberID = memberID;
            this.productIds = productIds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeBooking", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeBookingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public int memberId;
        
        public MakeBookingRequest() {
        }
        
        public MakeBookingRequest(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.memberId = memberId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableSlotsForProduct", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetAvailableSlotsForProductRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public System.DateTime endDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=4)]
        public string[] productIds;
        
        public GetAvailableSlotsForProductRequest() {
        }
        
        public GetAvailableSlotsForProductRequest(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId, string[] productIds) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
            this.memberId = memberId;
            this.productIds = productIds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableSlots", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetAvailableSlotsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public System.DateTime endDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public int memberId;
        
        public GetAvailableSlotsRequest() {
        }
        
        public GetAvailableSlotsRequest(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
            this.memberId = memberId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableBookableSlots", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetAvailableBookableSlotsRequest1 {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public GetAvailableBookableSlotsRequest request;
        
        public GetAvailableBookableSlotsRequest1() {
        }
        
        public GetAvailableBookableSlotsRequest1(AuthHeader AuthHeader, GetAvailableBookableSlotsRequest request) {
            this.AuthHeader = AuthHeader;
            this.request = request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBooking", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class CancelBookingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public int bookingId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public bool returnUsage;
        
        public CancelBookingRequest() {
        }
        
        public CancelBookingRequest(AuthHeader AuthHeader, int memberId, int bookingId, bool returnUsage) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.bookingId = bookingId;
            this.returnUsage = returnUsage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveBookingPrice", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class RetrieveBookingPriceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public int memberId;
        
        public RetrieveBookingPriceRequest() {
        }
        
        public RetrieveBookingPriceRequest(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.memberId = memberId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveBookingPriceForProduct", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class RetrieveBookingPriceForProductRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public string[] productIds;
        
        public RetrieveBookingPriceForProductRequest() {
        }
        
        public RetrieveBookingPriceForProductRequest(AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId, string[] productIds) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.memberId = memberId;
            this.productIds = productIds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityDetails", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivityDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        public GetActivityDetailsRequest() {
        }
        
        public GetActivityDetailsRequest(AuthHeader AuthHeader, string activityId) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
        }
    }
}
