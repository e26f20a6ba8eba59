using System.Xml.Serialization;

namespace WinPos.PosWebService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class PickupRegisterDetailInputParam {
        
        private int act_BoxField;
        
        private bool act_BoxFieldSpecified;
        
        private int act_ConsignmentField;
        
        private bool act_ConsignmentFieldSpecified;
        
        private string booking_NoField;
        
        private decimal cOP_AmountField;
        
        private bool cOP_AmountFieldSpecified;
        
        private string created_ByField;
        
        private System.DateTime created_DateField;
        
        private bool created_DateFieldSpecified;
        
        private string customer_CodeField;
        
        private System.Nullable<System.DateTime> finish_DateField;
        
        private bool finish_DateFieldSpecified;
        
        private string last_Access_IPField;
        
        private string last_Client_NameField;
        
        private string last_SourceField;
        
        private string modified_ByField;
        
        private System.Nullable<System.DateTime> modified_DateField;
        
        private bool modified_DateFieldSpecified;
        
        private string orgin_DCField;
        
        private string pUP_CodeField;
        
        private System.Nullable<System.DateTime> ref_DatetimeField;
        
        private bool ref_DatetimeFieldSpecified;
        
        private string ref_NoField;
        
        private int ref_tot_BoxField;
        
        private bool ref_tot_BoxFieldSpecified;
        
        private int ref_tot_ConField;
        
        private bool ref_tot_ConFieldSpecified;
        
        private string routeField;
        
        private string sender_NameField;
        
        private System.Nullable<System.DateTime> teminal_DateField;
        
        private bool teminal_DateFieldSpecified;
        
        private System.Nullable<bool> weight_FlageField;
        
        private bool weight_FlageFieldSpecified;
        
        private System.Nullable<System.DateTime> working_DateField;
        
        private bool working_DateFieldSpecified;
        
        /// <remarks/>
        public int Act_Box {
            get {
                return this.act_BoxField;
            }
            set {
                this.act_BoxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Act_BoxSpecified {
            get {
                return this.act_BoxFieldSpecified;
            }
            set {
                this.act_BoxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Act_Consignment {
            get {
                return this.act_ConsignmentField;
            }
            set {
                this.act_ConsignmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Act_ConsignmentSpecified {
            get {
                return this.act_ConsignmentFieldSpecified;
            }
            set {
                this.act_ConsignmentFieldSpecified = value;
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
        public decimal COP_Amount {
            get {
                return this.cOP_AmountField;
            }
            set {
                this.cOP_AmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COP_AmountSpecified {
            get {
                return this.cOP_AmountFieldSpecified;
            }
            set {
                this.cOP_AmountFieldSpecified = value;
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
        public System.DateTime Created_Date {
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
        public System.Nullable<System.DateTime> Finish_Date {
            get {
                return this.finish_DateField;
            }
            set {
                this.finish_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Finish_DateSpecified {
            get {
                return this.finish_DateFieldSpecified;
            }
            set {
                this.finish_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Last_Access_IP {
            get {
                return this.last_Access_IPField;
            }
            set {
                this.last_Access_IPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Last_Client_Name {
            get {
                return this.last_Client_NameField;
            }
            set {
                this.last_Client_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Last_Source {
            get {
                return this.last_SourceField;
            }
            set {
                this.last_SourceField = value;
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
        public string Orgin_DC {
            get {
                return this.orgin_DCField;
            }
            set {
                this.orgin_DCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PUP_Code {
            get {
                return this.pUP_CodeField;
            }
            set {
                this.pUP_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Ref_Datetime {
            get {
                return this.ref_DatetimeField;
            }
            set {
                this.ref_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_DatetimeSpecified {
            get {
                return this.ref_DatetimeFieldSpecified;
            }
            set {
                this.ref_DatetimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Ref_No {
            get {
                return this.ref_NoField;
            }
            set {
                this.ref_NoField = value;
            }
        }
        
        /// <remarks/>
        public int Ref_tot_Box {
            get {
                return this.ref_tot_BoxField;
            }
            set {
                this.ref_tot_BoxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_tot_BoxSpecified {
            get {
                return this.ref_tot_BoxFieldSpecified;
            }
            set {
                this.ref_tot_BoxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Ref_tot_Con {
            get {
                return this.ref_tot_ConField;
            }
            set {
                this.ref_tot_ConField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_tot_ConSpecified {
            get {
                return this.ref_tot_ConFieldSpecified;
            }
            set {
                this.ref_tot_ConFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Route {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Teminal_Date {
            get {
                return this.teminal_DateField;
            }
            set {
                this.teminal_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Teminal_DateSpecified {
            get {
                return this.teminal_DateFieldSpecified;
            }
            set {
                this.teminal_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Weight_Flage {
            get {
                return this.weight_FlageField;
            }
            set {
                this.weight_FlageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Weight_FlageSpecified {
            get {
                return this.weight_FlageFieldSpecified;
            }
            set {
                this.weight_FlageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Working_Date {
            get {
                return this.working_DateField;
            }
            set {
                this.working_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Working_DateSpecified {
            get {
                return this.working_DateFieldSpecified;
            }
            set {
                this.working_DateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class Surcharge {
        
        private decimal chargeAmountField;
        
        private bool chargeAmountFieldSpecified;
        
        private decimal minCoverageField;
        
        private bool minCoverageFieldSpecified;
        
        private string surchargeCodeField;
        
        /// <remarks/>
        public decimal ChargeAmount {
            get {
                return this.chargeAmountField;
            }
            set {
                this.chargeAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeAmountSpecified {
            get {
                return this.chargeAmountFieldSpecified;
            }
            set {
                this.chargeAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MinCoverage {
            get {
                return this.minCoverageField;
            }
            set {
                this.minCoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinCoverageSpecified {
            get {
                return this.minCoverageFieldSpecified;
            }
            set {
                this.minCoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SurchargeCode {
            get {
                return this.surchargeCodeField;
            }
            set {
                this.surchargeCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class Charge {
        
        private decimal freightChargeField;
        
        private bool freightChargeFieldSpecified;
        
        private Surcharge[] surchargeField;
        
        /// <remarks/>
        public decimal FreightCharge {
            get {
                return this.freightChargeField;
            }
            set {
                this.freightChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightChargeSpecified {
            get {
                return this.freightChargeFieldSpecified;
            }
            set {
                this.freightChargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Surcharge[] Surcharge {
            get {
                return this.surchargeField;
            }
            set {
                this.surchargeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class Consignment_Info_Consignment {
        
        private string accountIsDropOffField;
        
        private string accountNumberReferenceField;
        
        private string bookingDateField;
        
        private string bookingNOField;
        
        private string cODAccountGroupField;
        
        private decimal cODAmountField;
        
        private bool cODAmountFieldSpecified;
        
        private string cODCTypeField;
        
        private Charge[] chargeField;
        
        private string cod_Account_IdField;
        
        private string consignmentNoField;
        
        private string consignmentRefNoField;
        
        private string consignmentTypeField;
        
        private string customerIDField;
        
        private string customerNameField;
        
        private string customerRefNoField;
        
        private decimal declareValueField;
        
        private bool declareValueFieldSpecified;
        
        private string destinationDCField;
        
        private string estDeliveryDateField;
        
        private string hCR_FlagField;
        
        private string iNVR_FlagField;
        
        private string mDE_DatetimeField;
        
        private string merchantIDField;
        
        private string originDCField;
        
        private Package[] packageField;
        
        private string package_TypeField;
        
        private string paymentTypeField;
        
        private string pickup_TypeField;
        
        private string recipientAddressField;
        
        private string recipientContactField;
        
        private string recipientDistrictField;
        
        private string recipientEmailField;
        
        private string recipientFaxField;
        
        private string recipientMobile1Field;
        
        private string recipientMobile2Field;
        
        private string recipientNameField;
        
        private string recipientPhoneField;
        
        private string recipientPostCodeField;
        
        private string recipientProvinceField;
        
        private string recipientRoadField;
        
        private string recipientSoiField;
        
        private string recipientSubDistrictField;
        
        private string remarkField;
        
        private string sOPStatusField;
        
        private string satDel_FlagField;
        
        private string senderAddressField;
        
        private string senderContactField;
        
        private string senderDistrictField;
        
        private string senderEmailField;
        
        private string senderFaxField;
        
        private string senderMobile1Field;
        
        private string senderMobile2Field;
        
        private string senderNameField;
        
        private string senderPhoneField;
        
        private string senderPostcodeField;
        
        private string senderProvinceField;
        
        private string senderRoadField;
        
        private string senderSoiField;
        
        private string senderSubDistrictField;
        
        private string sender_Identity_Card_NumberField;
        
        private string sender_Identity_Card_TypeField;
        
        private string serviceField;
        
        private string totalPackageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccountIsDropOff {
            get {
                return this.accountIsDropOffField;
            }
            set {
                this.accountIsDropOffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccountNumberReference {
            get {
                return this.accountNumberReferenceField;
            }
            set {
                this.accountNumberReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BookingDate {
            get {
                return this.bookingDateField;
            }
            set {
                this.bookingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BookingNO {
            get {
                return this.bookingNOField;
            }
            set {
                this.bookingNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CODAccountGroup {
            get {
                return this.cODAccountGroupField;
            }
            set {
                this.cODAccountGroupField = value;
            }
        }
        
        /// <remarks/>
        public decimal CODAmount {
            get {
                return this.cODAmountField;
            }
            set {
                this.cODAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CODAmountSpecified {
            get {
                return this.cODAmountFieldSpecified;
            }
            set {
                this.cODAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CODCType {
            get {
                return this.cODCTypeField;
            }
            set {
                this.cODCTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Charge[] Charge {
            get {
                return this.chargeField;
            }
            set {
                this.chargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Cod_Account_Id {
            get {
                return this.cod_Account_IdField;
            }
            set {
                this.cod_Account_IdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentNo {
            get {
                return this.consignmentNoField;
            }
            set {
                this.consignmentNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentRefNo {
            get {
                return this.consignmentRefNoField;
            }
            set {
                this.consignmentRefNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentType {
            get {
                return this.consignmentTypeField;
            }
            set {
                this.consignmentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerRefNo {
            get {
                return this.customerRefNoField;
            }
            set {
                this.customerRefNoField = value;
            }
        }
        
        /// <remarks/>
        public decimal DeclareValue {
            get {
                return this.declareValueField;
            }
            set {
                this.declareValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeclareValueSpecified {
            get {
                return this.declareValueFieldSpecified;
            }
            set {
                this.declareValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DestinationDC {
            get {
                return this.destinationDCField;
            }
            set {
                this.destinationDCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EstDeliveryDate {
            get {
                return this.estDeliveryDateField;
            }
            set {
                this.estDeliveryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HCR_Flag {
            get {
                return this.hCR_FlagField;
            }
            set {
                this.hCR_FlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string INVR_Flag {
            get {
                return this.iNVR_FlagField;
            }
            set {
                this.iNVR_FlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MDE_Datetime {
            get {
                return this.mDE_DatetimeField;
            }
            set {
                this.mDE_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MerchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OriginDC {
            get {
                return this.originDCField;
            }
            set {
                this.originDCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Package[] Package {
            get {
                return this.packageField;
            }
            set {
                this.packageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Package_Type {
            get {
                return this.package_TypeField;
            }
            set {
                this.package_TypeField = value;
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
        public string Pickup_Type {
            get {
                return this.pickup_TypeField;
            }
            set {
                this.pickup_TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientAddress {
            get {
                return this.recipientAddressField;
            }
            set {
                this.recipientAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientContact {
            get {
                return this.recipientContactField;
            }
            set {
                this.recipientContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientDistrict {
            get {
                return this.recipientDistrictField;
            }
            set {
                this.recipientDistrictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientEmail {
            get {
                return this.recipientEmailField;
            }
            set {
                this.recipientEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientFax {
            get {
                return this.recipientFaxField;
            }
            set {
                this.recipientFaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientMobile1 {
            get {
                return this.recipientMobile1Field;
            }
            set {
                this.recipientMobile1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientMobile2 {
            get {
                return this.recipientMobile2Field;
            }
            set {
                this.recipientMobile2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientPhone {
            get {
                return this.recipientPhoneField;
            }
            set {
                this.recipientPhoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientPostCode {
            get {
                return this.recipientPostCodeField;
            }
            set {
                this.recipientPostCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientProvince {
            get {
                return this.recipientProvinceField;
            }
            set {
                this.recipientProvinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientRoad {
            get {
                return this.recipientRoadField;
            }
            set {
                this.recipientRoadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientSoi {
            get {
                return this.recipientSoiField;
            }
            set {
                this.recipientSoiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientSubDistrict {
            get {
                return this.recipientSubDistrictField;
            }
            set {
                this.recipientSubDistrictField = value;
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
        public string SOPStatus {
            get {
                return this.sOPStatusField;
            }
            set {
                this.sOPStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SatDel_Flag {
            get {
                return this.satDel_FlagField;
            }
            set {
                this.satDel_FlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderAddress {
            get {
                return this.senderAddressField;
            }
            set {
                this.senderAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderContact {
            get {
                return this.senderContactField;
            }
            set {
                this.senderContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderDistrict {
            get {
                return this.senderDistrictField;
            }
            set {
                this.senderDistrictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderEmail {
            get {
                return this.senderEmailField;
            }
            set {
                this.senderEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderFax {
            get {
                return this.senderFaxField;
            }
            set {
                this.senderFaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderMobile1 {
            get {
                return this.senderMobile1Field;
            }
            set {
                this.senderMobile1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderMobile2 {
            get {
                return this.senderMobile2Field;
            }
            set {
                this.senderMobile2Field = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderPhone {
            get {
                return this.senderPhoneField;
            }
            set {
                this.senderPhoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderPostcode {
            get {
                return this.senderPostcodeField;
            }
            set {
                this.senderPostcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderProvince {
            get {
                return this.senderProvinceField;
            }
            set {
                this.senderProvinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderRoad {
            get {
                return this.senderRoadField;
            }
            set {
                this.senderRoadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderSoi {
            get {
                return this.senderSoiField;
            }
            set {
                this.senderSoiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderSubDistrict {
            get {
                return this.senderSubDistrictField;
            }
            set {
                this.senderSubDistrictField = value;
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
        public string Service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TotalPackage {
            get {
                return this.totalPackageField;
            }
            set {
                this.totalPackageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class ConsignmentUpdateStatus {
        
        private string consignment_NoField;
        
        private string created_ByField;
        
        private System.DateTime created_DateField;
        
        private bool created_DateFieldSpecified;
        
        private string damage_LevelField;
        
        private string exception_CodeField;
        
        private string last_SourceField;
        
        private string locationCodeField;
        
        private string machine_NameField;
        
        private string modified_ByField;
        
        private System.Nullable<System.DateTime> modified_DateField;
        
        private bool modified_DateFieldSpecified;
        
        private string reference_IDField;
        
        private string remarkField;
        
        private string rootCauseField;
        
        private string status_CodeField;
        
        private System.DateTime status_DatetimeField;
        
        private bool status_DatetimeFieldSpecified;
        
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
        public System.DateTime Created_Date {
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
        public string Damage_Level {
            get {
                return this.damage_LevelField;
            }
            set {
                this.damage_LevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Exception_Code {
            get {
                return this.exception_CodeField;
            }
            set {
                this.exception_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Last_Source {
            get {
                return this.last_SourceField;
            }
            set {
                this.last_SourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Machine_Name {
            get {
                return this.machine_NameField;
            }
            set {
                this.machine_NameField = value;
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
        public string Reference_ID {
            get {
                return this.reference_IDField;
            }
            set {
                this.reference_IDField = value;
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
        public string RootCause {
            get {
                return this.rootCauseField;
            }
            set {
                this.rootCauseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Status_Code {
            get {
                return this.status_CodeField;
            }
            set {
                this.status_CodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Status_Datetime {
            get {
                return this.status_DatetimeField;
            }
            set {
                this.status_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Status_DatetimeSpecified {
            get {
                return this.status_DatetimeFieldSpecified;
            }
            set {
                this.status_DatetimeFieldSpecified = value;
            }
        }
    }
}
