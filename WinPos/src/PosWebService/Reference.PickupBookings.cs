namespace WinPos.PosWebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.MPUP")]
    public class PickupModel : OutputParameter {
        
        private string addressField;
        
        private string address2Field;
        
        private string bookingDatetimeField;
        
        private string bookingNoField;
        
        private string bookingTypeField;
        
        private decimal cOPAmountField;
        
        private bool cOPAmountFieldSpecified;
        
        private string chargeCalculateField;
        
        private ConsignmentModel[] consignmentListField;
        
        private string contactPersonField;
        
        private string customerCodeField;
        
        private string emailField;
        
        private string faxNoField;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string lastStatusField;
        
        private string locationLatitudeField;
        
        private string locationLongtitudeField;
        
        private string paymentTypeField;
        
        private string phoneNoField;
        
        private PickupConsignment[] pickupConsignmentListField;
        
        private string postCodeField;
        
        private string remarkField;
        
        private string requestPickupDateField;
        
        private string routeCodeField;
        
        private string senderCardNumberField;
        
        private string senderCardTypeField;
        
        private string senderCodeField;
        
        private string senderNameField;
        
        private decimal totalDimWeightField;
        
        private bool totalDimWeightFieldSpecified;
        
        private int totalPackageField;
        
        private bool totalPackageFieldSpecified;
        
        private decimal totalWeightField;
        
        private bool totalWeightFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BookingDatetime {
            get {
                return this.bookingDatetimeField;
            }
            set {
                this.bookingDatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BookingNo {
            get {
                return this.bookingNoField;
            }
            set {
                this.bookingNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BookingType {
            get {
                return this.bookingTypeField;
            }
            set {
                this.bookingTypeField = value;
            }
        }
        
        /// <remarks/>
        public decimal COPAmount {
            get {
                return this.cOPAmountField;
            }
            set {
                this.cOPAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COPAmountSpecified {
            get {
                return this.cOPAmountFieldSpecified;
            }
            set {
                this.cOPAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeCalculate {
            get {
                return this.chargeCalculateField;
            }
            set {
                this.chargeCalculateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ConsignmentModel[] ConsignmentList {
            get {
                return this.consignmentListField;
            }
            set {
                this.consignmentListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FaxNo {
            get {
                return this.faxNoField;
            }
            set {
                this.faxNoField = value;
            }
        }
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastStatus {
            get {
                return this.lastStatusField;
            }
            set {
                this.lastStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationLatitude {
            get {
                return this.locationLatitudeField;
            }
            set {
                this.locationLatitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationLongtitude {
            get {
                return this.locationLongtitudeField;
            }
            set {
                this.locationLongtitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PickupConsignment[] PickupConsignmentList {
            get {
                return this.pickupConsignmentListField;
            }
            set {
                this.pickupConsignmentListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestPickupDate {
            get {
                return this.requestPickupDateField;
            }
            set {
                this.requestPickupDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RouteCode {
            get {
                return this.routeCodeField;
            }
            set {
                this.routeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderCardNumber {
            get {
                return this.senderCardNumberField;
            }
            set {
                this.senderCardNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderCardType {
            get {
                return this.senderCardTypeField;
            }
            set {
                this.senderCardTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderCode {
            get {
                return this.senderCodeField;
            }
            set {
                this.senderCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderName {
            get {
                return this.senderNameField;
            }
            set {
                this.senderNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalDimWeight {
            get {
                return this.totalDimWeightField;
            }
            set {
                this.totalDimWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDimWeightSpecified {
            get {
                return this.totalDimWeightFieldSpecified;
            }
            set {
                this.totalDimWeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int TotalPackage {
            get {
                return this.totalPackageField;
            }
            set {
                this.totalPackageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalPackageSpecified {
            get {
                return this.totalPackageFieldSpecified;
            }
            set {
                this.totalPackageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalWeight {
            get {
                return this.totalWeightField;
            }
            set {
                this.totalWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalWeightSpecified {
            get {
                return this.totalWeightFieldSpecified;
            }
            set {
                this.totalWeightFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.Customer")]
    public class CustomerResponse : OutputParameter {
        
        private string active_StatusField;
        
        private string addressField;
        
        private string address2Field;
        
        private string contact_PersonField;
        
        private string countryField;
        
        private string customer_BoxField;
        
        private string customer_CodeField;
        
        private string customer_NameField;
        
        private string descriptionField;
        
        private string eRP_IDField;
        
        private string emailField;
        
        private string fax_NoField;
        
        private System.Nullable<decimal> free_Insurance_AmountField;
        
        private bool free_Insurance_AmountFieldSpecified;
        
        private string master_AccountField;
        
        private System.Nullable<int> min_BoxField;
        
        private bool min_BoxFieldSpecified;
        
        private string mobile_No1Field;
        
        private string mobile_No2Field;
        
        private string origin_DCField;
        
        private string phone_NoField;
        
        private string postcodeField;
        
        private string regionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Active_Status {
            get {
                return this.active_StatusField;
            }
            set {
                this.active_StatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Contact_Person {
            get {
                return this.contact_PersonField;
            }
            set {
                this.contact_PersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Box {
            get {
                return this.customer_BoxField;
            }
            set {
                this.customer_BoxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Code {
            get {
                return this.customer_CodeField;
            }
            set {
                this.customer_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Name {
            get {
                return this.customer_NameField;
            }
            set {
                this.customer_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ERP_ID {
            get {
                return this.eRP_IDField;
            }
            set {
                this.eRP_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Fax_No {
            get {
                return this.fax_NoField;
            }
            set {
                this.fax_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Free_Insurance_Amount {
            get {
                return this.free_Insurance_AmountField;
            }
            set {
                this.free_Insurance_AmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Free_Insurance_AmountSpecified {
            get {
                return this.free_Insurance_AmountFieldSpecified;
            }
            set {
                this.free_Insurance_AmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Master_Account {
            get {
                return this.master_AccountField;
            }
            set {
                this.master_AccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Min_Box {
            get {
                return this.min_BoxField;
            }
            set {
                this.min_BoxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Min_BoxSpecified {
            get {
                return this.min_BoxFieldSpecified;
            }
            set {
                this.min_BoxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mobile_No1 {
            get {
                return this.mobile_No1Field;
            }
            set {
                this.mobile_No1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mobile_No2 {
            get {
                return this.mobile_No2Field;
            }
            set {
                this.mobile_No2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Origin_DC {
            get {
                return this.origin_DCField;
            }
            set {
                this.origin_DCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Phone_No {
            get {
                return this.phone_NoField;
            }
            set {
                this.phone_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.Pickup")]
    public class Shipment_Jalratro_Ref {
        
        private string conField;
        
        private string conRefField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string con {
            get {
                return this.conField;
            }
            set {
                this.conField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string conRef {
            get {
                return this.conRefField;
            }
            set {
                this.conRefField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_Post_Pickup {
        
        private string addressField;
        
        private string address2Field;
        
        private string auto_StatusField;
        
        private string booking_DatetimeField;
        
        private string booking_NoField;
        
        private string booking_TypeField;
        
        private decimal cash_On_PickupField;
        
        private bool cash_On_PickupFieldSpecified;
        
        private string contact_PersonField;
        
        private string created_ByField;
        
        private string created_DateField;
        
        private string customer_CodeField;
        
        private string districtField;
        
        private string emailField;
        
        private string gEO_LocationField;
        
        private string machineField;
        
        private string mobile_No1Field;
        
        private string mobile_No2Field;
        
        private string phone_NoField;
        
        private string pickup_LocationField;
        
        private string postCodeField;
        
        private string provinceField;
        
        private string remarkField;
        
        private string roadField;
        
        private string route_CodeField;
        
        private string sender_CodeField;
        
        private string sender_Identity_Card_NumberField;
        
        private string sender_Identity_Card_TypeField;
        
        private string sender_NameField;
        
        private Shipment_Jalratro_Ref[] shipment_JsonField;
        
        private string soiField;
        
        private string source_NameField;
        
        private string subDistrictField;
        
        private System.Nullable<short> total_ConField;
        
        private bool total_ConFieldSpecified;
        
        private System.Nullable<short> total_PkgField;
        
        private bool total_PkgFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Auto_Status {
            get {
                return this.auto_StatusField;
            }
            set {
                this.auto_StatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Booking_Datetime {
            get {
                return this.booking_DatetimeField;
            }
            set {
                this.booking_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Booking_No {
            get {
                return this.booking_NoField;
            }
            set {
                this.booking_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Booking_Type {
            get {
                return this.booking_TypeField;
            }
            set {
                this.booking_TypeField = value;
            }
        }
        
        /// <remarks/>
        public decimal Cash_On_Pickup {
            get {
                return this.cash_On_PickupField;
            }
            set {
                this.cash_On_PickupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cash_On_PickupSpecified {
            get {
                return this.cash_On_PickupFieldSpecified;
            }
            set {
                this.cash_On_PickupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Contact_Person {
            get {
                return this.contact_PersonField;
            }
            set {
                this.contact_PersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Created_By {
            get {
                return this.created_ByField;
            }
            set {
                this.created_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Created_Date {
            get {
                return this.created_DateField;
            }
            set {
                this.created_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Code {
            get {
                return this.customer_CodeField;
            }
            set {
                this.customer_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string District {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GEO_Location {
            get {
                return this.gEO_LocationField;
            }
            set {
                this.gEO_LocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Machine {
            get {
                return this.machineField;
            }
            set {
                this.machineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mobile_No1 {
            get {
                return this.mobile_No1Field;
            }
            set {
                this.mobile_No1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mobile_No2 {
            get {
                return this.mobile_No2Field;
            }
            set {
                this.mobile_No2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Phone_No {
            get {
                return this.phone_NoField;
            }
            set {
                this.phone_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Pickup_Location {
            get {
                return this.pickup_LocationField;
            }
            set {
                this.pickup_LocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Road {
            get {
                return this.roadField;
            }
            set {
                this.roadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Route_Code {
            get {
                return this.route_CodeField;
            }
            set {
                this.route_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sender_Code {
            get {
                return this.sender_CodeField;
            }
            set {
                this.sender_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sender_Identity_Card_Number {
            get {
                return this.sender_Identity_Card_NumberField;
            }
            set {
                this.sender_Identity_Card_NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sender_Identity_Card_Type {
            get {
                return this.sender_Identity_Card_TypeField;
            }
            set {
                this.sender_Identity_Card_TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sender_Name {
            get {
                return this.sender_NameField;
            }
            set {
                this.sender_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.Pickup")]
        public Shipment_Jalratro_Ref[] Shipment_Json {
            get {
                return this.shipment_JsonField;
            }
            set {
                this.shipment_JsonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Soi {
            get {
                return this.soiField;
            }
            set {
                this.soiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Source_Name {
            get {
                return this.source_NameField;
            }
            set {
                this.source_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubDistrict {
            get {
                return this.subDistrictField;
            }
            set {
                this.subDistrictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> Total_Con {
            get {
                return this.total_ConField;
            }
            set {
                this.total_ConField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Total_ConSpecified {
            get {
                return this.total_ConFieldSpecified;
            }
            set {
                this.total_ConFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> Total_Pkg {
            get {
                return this.total_PkgField;
            }
            set {
                this.total_PkgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Total_PkgSpecified {
            get {
                return this.total_PkgFieldSpecified;
            }
            set {
                this.total_PkgFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class StagingInterfaceBatchDetail {
        
        private string barcode_Scan_Cage_NoField;
        
        private string batch_NoField;
        
        private string consignment_BarcodeField;
        
        private string consignment_NoField;
        
        private string created_ByField;
        
        private System.Nullable<System.DateTime> created_DateField;
        
        private bool created_DateFieldSpecified;
        
        private string dest_DCField;
        
        private string dest_Route_CodeField;
        
        private string locationField;
        
        private string machineField;
        
        private string modified_ByField;
        
        private System.Nullable<System.DateTime> modified_DateField;
        
        private bool modified_DateFieldSpecified;
        
        private System.Nullable<int> package_NoField;
        
        private bool package_NoFieldSpecified;
        
        private string receive_DCField;
        
        private string receive_FlagField;
        
        private string reference_NoField;
        
        private System.DateTime scanned_In_DateField;
        
        private bool scanned_In_DateFieldSpecified;
        
        private string source_NameField;
        
        private System.Nullable<int> total_PackageField;
        
        private bool total_PackageFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Barcode_Scan_Cage_No {
            get {
                return this.barcode_Scan_Cage_NoField;
            }
            set {
                this.barcode_Scan_Cage_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Batch_No {
            get {
                return this.batch_NoField;
            }
            set {
                this.batch_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Consignment_Barcode {
            get {
                return this.consignment_BarcodeField;
            }
            set {
                this.consignment_BarcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Consignment_No {
            get {
                return this.consignment_NoField;
            }
            set {
                this.consignment_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Created_By {
            get {
                return this.created_ByField;
            }
            set {
                this.created_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Created_Date {
            get {
                return this.created_DateField;
            }
            set {
                this.created_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Created_DateSpecified {
            get {
                return this.created_DateFieldSpecified;
            }
            set {
                this.created_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dest_DC {
            get {
                return this.dest_DCField;
            }
            set {
                this.dest_DCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dest_Route_Code {
            get {
                return this.dest_Route_CodeField;
            }
            set {
                this.dest_Route_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Machine {
            get {
                return this.machineField;
            }
            set {
                this.machineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Modified_By {
            get {
                return this.modified_ByField;
            }
            set {
                this.modified_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Modified_Date {
            get {
                return this.modified_DateField;
            }
            set {
                this.modified_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Modified_DateSpecified {
            get {
                return this.modified_DateFieldSpecified;
            }
            set {
                this.modified_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Package_No {
            get {
                return this.package_NoField;
            }
            set {
                this.package_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_NoSpecified {
            get {
                return this.package_NoFieldSpecified;
            }
            set {
                this.package_NoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receive_DC {
            get {
                return this.receive_DCField;
            }
            set {
                this.receive_DCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receive_Flag {
            get {
                return this.receive_FlagField;
            }
            set {
                this.receive_FlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Reference_No {
            get {
                return this.reference_NoField;
            }
            set {
                this.reference_NoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Scanned_In_Date {
            get {
                return this.scanned_In_DateField;
            }
            set {
                this.scanned_In_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Scanned_In_DateSpecified {
            get {
                return this.scanned_In_DateFieldSpecified;
            }
            set {
                this.scanned_In_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Source_Name {
            get {
                return this.source_NameField;
            }
            set {
                this.source_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Total_Package {
            get {
                return this.total_PackageField;
            }
            set {
                this.total_PackageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Total_PackageSpecified {
            get {
                return this.total_PackageFieldSpecified;
            }
            set {
                this.total_PackageFieldSpecified = value;
            }
        }
    }
}
