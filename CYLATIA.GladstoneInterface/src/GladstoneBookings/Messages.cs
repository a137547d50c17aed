using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CYLATIA.GladstoneInterface.GladstoneBookings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityGroups", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivityGroupsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string siteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public bool webBookableOnly;
        
        public GetActivityGroupsRequest() {
        }
        
        public GetActivityGroupsRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, string siteId, bool webBookableOnly) {
            this.AuthHeader = AuthHeader;
            this.siteId = siteId;
            this.webBookableOnly = webBookableOnly;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityGroupDetails", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetActivityGroupDetailsRequest1 {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public CYLATIA.GladstoneInterface.GladstoneBookings.GetActivityGroupDetailsRequest request;
        
        public GetActivityGroupDetailsRequest1() {
        }
        
        public GetActivityGroupDetailsRequest1(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, CYLATIA.GladstoneInterface.GladstoneBookings.GetActivityGroupDetailsRequest request) {
            this.AuthHeader = AuthHeader;
            this.request = request;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceProducts", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetResourceProductsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string resourceGroupId;
        
        public GetResourceProductsRequest() {
        }
        
        public GetResourceProductsRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, string resourceGroupId) {
            this.AuthHeader = AuthHeader;
            this.resourceGroupId = resourceGroupId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListZeroPricedBookableActivitiesClassesCoursesByDate", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListZeroPricedBookableActivitiesClassesCoursesByDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public string siteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public bool webBookableOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public System.DateTime[] dates;
        
        public ListZeroPricedBookableActivitiesClassesCoursesByDateRequest() {
        }
        
        public ListZeroPricedBookableActivitiesClassesCoursesByDateRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, int memberId, string siteId, bool webBookableOnly, System.DateTime[] dates) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.siteId = siteId;
            this.webBookableOnly = webBookableOnly;
            this.dates = dates;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListZeroPricedActivitiesByDateAndGroup", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class ListZeroPricedActivitiesByDateAndGroupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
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
        
        public ListZeroPricedActivitiesByDateAndGroupRequest() {
        }
        
        public ListZeroPricedActivitiesByDateAndGroupRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, int memberId, string siteId, string activityGroupId, bool webBookableOnly, System.DateTime[] dates) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.siteId = siteId;
            this.activityGroupId = activityGroupId;
            this.webBookableOnly = webBookableOnly;
            this.dates = dates;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeZeroPricedBookingForProduct", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeZeroPricedBookingForProductRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public int memberID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public string[] productIds;
        
        public MakeZeroPricedBookingForProductRequest() {
        }
        
        public MakeZeroPricedBookingForProductRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberID, string[] productIds) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.memberID = memberID;
            this.productIds = productIds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeZeroPricedBooking", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class MakeZeroPricedBookingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public int memberId;
        
        public MakeZeroPricedBookingRequest() {
        }
        
        public MakeZeroPricedBookingRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, int memberId) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.memberId = memberId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZeroPricedAvailableSlotsForProduct", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetZeroPricedAvailableSlotsForProductRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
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
        
        public GetZeroPricedAvailableSlotsForProductRequest() {
        }
        
        public GetZeroPricedAvailableSlotsForProductRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId, string[] productIds) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
            this.memberId = memberId;
            this.productIds = productIds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZeroPricedAvailableSlots", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetZeroPricedAvailableSlotsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public string activityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public System.DateTime startDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public System.DateTime endDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=3)]
        public int memberId;
        
        public GetZeroPricedAvailableSlotsRequest() {
        }
        
        public GetZeroPricedAvailableSlotsRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, string activityId, System.DateTime startDateTime, System.DateTime endDateTime, int memberId) {
            this.AuthHeader = AuthHeader;
            this.activityId = activityId;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
            this.memberId = memberId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBookingWithDetails", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class CancelBookingWithDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public int memberId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=1)]
        public int bookingId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=2)]
        public bool returnUsage;
        
        public CancelBookingWithDetailsRequest() {
        }
        
        public CancelBookingWithDetailsRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, int memberId, int bookingId, bool returnUsage) {
            this.AuthHeader = AuthHeader;
            this.memberId = memberId;
            this.bookingId = bookingId;
            this.returnUsage = returnUsage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBookingSheet", WrapperNamespace="http://www.gladstonemrm.com/memberwebservice/", IsWrapped=true)]
    public class GetBookingSheetRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/")]
        public CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.gladstonemrm.com/memberwebservice/", Order=0)]
        public CYLATIA.GladstoneInterface.GladstoneBookings.BookingSheetRequest request;
        
        public GetBookingSheetRequest() {
        }
        
        public GetBookingSheetRequest(CYLATIA.GladstoneInterface.GladstoneBookings.AuthHeader AuthHeader, CYLATIA.GladstoneInterface.GladstoneBookings.BookingSheetRequest request) {
            this.AuthHeader = AuthHeader;
            this.request = request;
        }
    }
}
