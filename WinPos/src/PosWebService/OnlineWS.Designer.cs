namespace WinPos.PosWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class BatchDetailObject {
        
        private System.Nullable<decimal> cODAmountField;
        
        private bool cODAmountFieldSpecified;
        
        private string cODTypeField;
        
        private string consigmentRefNoField;
        
        private string consignmentNoField;
        
        private string consignmentTypeField;
        
        private string customerField;
        
        private string deliveryRouteField;
        
        private string destinationDCField;
        
        private string estDeliveryDateField;
        
        private string hCRFlagField;
        
        private string iNVRFlagField;
        
        private string originDCField;
        
        private int packageNoField;
        
        private bool packageNoFieldSpecified;
        
        private string pickupOrderField;
        
        private string recipientAddressField;
        
        private string recipientContactPersonField;
        
        private string recipientDistrictField;
        
        private string recipientEmailField;
        
        private string recipientMobileNo1Field;
        
        private string recipientMobileNo2Field;
        
        private string recipientNameField;
        
        private string recipientPhoneNoField;
        
        private string recipientPostalCodeField;
        
        private string recipientProvinceField;
        
        private string recipientRoadField;
        
        private string recipientSoiField;
        
        private string recipientSubDistrictField;
        
        private string scanDatetimeField;
        
        private string scannerField;
        
        private string serviceTypeField;
        
        private System.Nullable<int> totalPackageField;
        
        private bool totalPackageFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CODAmount {
            get {
                return this.cODAmountField;
            }
            set {
                this.cODAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CODAmountSpecified {
            get {
                return this.cODAmountFieldSpecified;
            }
            set {
                this.cODAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CODType {
            get {
                return this.cODTypeField;
            }
            set {
                this.cODTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsigmentRefNo {
            get {
                return this.consigmentRefNoField;
            }
            set {
                this.consigmentRefNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentNo {
            get {
                return this.consignmentNoField;
            }
            set {
                this.consignmentNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentType {
            get {
                return this.consignmentTypeField;
            }
            set {
                this.consignmentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeliveryRoute {
            get {
                return this.deliveryRouteField;
            }
            set {
                this.deliveryRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DestinationDC {
            get {
                return this.destinationDCField;
            }
            set {
                this.destinationDCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EstDeliveryDate {
            get {
                return this.estDeliveryDateField;
            }
            set {
                this.estDeliveryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HCRFlag {
            get {
                return this.hCRFlagField;
            }
            set {
                this.hCRFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string INVRFlag {
            get {
                return this.iNVRFlagField;
            }
            set {
                this.iNVRFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OriginDC {
            get {
                return this.originDCField;
            }
            set {
                this.originDCField = value;
            }
        }
        
        public int PackageNo {
            get {
                return this.packageNoField;
            }
            set {
                this.packageNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageNoSpecified {
            get {
                return this.packageNoFieldSpecified;
            }
            set {
                this.packageNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PickupOrder {
            get {
                return this.pickupOrderField;
            }
            set {
                this.pickupOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientAddress {
            get {
                return this.recipientAddressField;
            }
            set {
                this.recipientAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientContactPerson {
            get {
                return this.recipientContactPersonField;
            }
            set {
                this.recipientContactPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientDistrict {
            get {
                return this.recipientDistrictField;
            }
            set {
                this.recipientDistrictField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientEmail {
            get {
                return this.recipientEmailField;
            }
            set {
                this.recipientEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientMobileNo1 {
            get {
                return this.recipientMobileNo1Field;
            }
            set {
                this.recipientMobileNo1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientMobileNo2 {
            get {
                return this.recipientMobileNo2Field;
            }
            set {
                this.recipientMobileNo2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientPhoneNo {
            get {
                return this.recipientPhoneNoField;
            }
            set {
                this.recipientPhoneNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientPostalCode {
            get {
                return this.recipientPostalCodeField;
            }
            set {
                this.recipientPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientProvince {
            get {
                return this.recipientProvinceField;
            }
            set {
                this.recipientProvinceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientRoad {
            get {
                return this.recipientRoadField;
            }
            set {
                this.recipientRoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientSoi {
            get {
                return this.recipientSoiField;
            }
            set {
                this.recipientSoiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientSubDistrict {
            get {
                return this.recipientSubDistrictField;
            }
            set {
                this.recipientSubDistrictField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScanDatetime {
            get {
                return this.scanDatetimeField;
            }
            set {
                this.scanDatetimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Scanner {
            get {
                return this.scannerField;
            }
            set {
                this.scannerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceType {
            get {
                return this.serviceTypeField;
            }
            set {
                this.serviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TotalPackage {
            get {
                return this.totalPackageField;
            }
            set {
                this.totalPackageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalPackageSpecified {
            get {
                return this.totalPackageFieldSpecified;
            }
            set {
                this.totalPackageFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class BatchObject {
        
        private string batchNoField;
        
        private string batchStatusField;
        
        private string batchTypeField;
        
        private int consignmentCountField;
        
        private bool consignmentCountFieldSpecified;
        
        private string masterBatchDateField;
        
        private string masterBatchNoField;
        
        private string routeField;
        
        private string vehicleLicensePlateField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchNo {
            get {
                return this.batchNoField;
            }
            set {
                this.batchNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchStatus {
            get {
                return this.batchStatusField;
            }
            set {
                this.batchStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchType {
            get {
                return this.batchTypeField;
            }
            set {
                this.batchTypeField = value;
            }
        }
        
        public int ConsignmentCount {
            get {
                return this.consignmentCountField;
            }
            set {
                this.consignmentCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsignmentCountSpecified {
            get {
                return this.consignmentCountFieldSpecified;
            }
            set {
                this.consignmentCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MasterBatchDate {
            get {
                return this.masterBatchDateField;
            }
            set {
                this.masterBatchDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MasterBatchNo {
            get {
                return this.masterBatchNoField;
            }
            set {
                this.masterBatchNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Route {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleLicensePlate {
            get {
                return this.vehicleLicensePlateField;
            }
            set {
                this.vehicleLicensePlateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HCS_Check_Consignment_Detalis {
        
        private string consignmentNoField;
        
        private string isHCRField;
        
        private string isINVRField;
        
        private string isPODField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentNo {
            get {
                return this.consignmentNoField;
            }
            set {
                this.consignmentNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsHCR {
            get {
                return this.isHCRField;
            }
            set {
                this.isHCRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsINVR {
            get {
                return this.isINVRField;
            }
            set {
                this.isINVRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsPOD {
            get {
                return this.isPODField;
            }
            set {
                this.isPODField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class ConsignmentStagingError {
        
        private string barcodeField;
        
        private string consignmentNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentNo {
            get {
                return this.consignmentNoField;
            }
            set {
                this.consignmentNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_Booking_Status_Model {
        
        private System.Nullable<System.DateTime> booking_DateTimeField;
        
        private bool booking_DateTimeFieldSpecified;
        
        private string booking_DateTime_StrField;
        
        private string booking_NoField;
        
        private string booking_StatusField;
        
        private string route_CodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Booking_DateTime {
            get {
                return this.booking_DateTimeField;
            }
            set {
                this.booking_DateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Booking_DateTimeSpecified {
            get {
                return this.booking_DateTimeFieldSpecified;
            }
            set {
                this.booking_DateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Booking_DateTime_Str {
            get {
                return this.booking_DateTime_StrField;
            }
            set {
                this.booking_DateTime_StrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Booking_No {
            get {
                return this.booking_NoField;
            }
            set {
                this.booking_NoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Booking_Status {
            get {
                return this.booking_StatusField;
            }
            set {
                this.booking_StatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Route_Code {
            get {
                return this.route_CodeField;
            }
            set {
                this.route_CodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEXGetShipmentPendingsData {
        
        private System.Nullable<decimal> codField;
        
        private bool codFieldSpecified;
        
        private string consignment_noField;
        
        private string pickup_dateField;
        
        private string postal_codeField;
        
        private string reasonField;
        
        private string recipient_mobileField;
        
        private string recipient_nameField;
        
        private string sender_mobileField;
        
        private string sender_nameField;
        
        private string statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cod {
            get {
                return this.codField;
            }
            set {
                this.codField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codSpecified {
            get {
                return this.codFieldSpecified;
            }
            set {
                this.codFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consignment_no {
            get {
                return this.consignment_noField;
            }
            set {
                this.consignment_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pickup_date {
            get {
                return this.pickup_dateField;
            }
            set {
                this.pickup_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string postal_code {
            get {
                return this.postal_codeField;
            }
            set {
                this.postal_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recipient_mobile {
            get {
                return this.recipient_mobileField;
            }
            set {
                this.recipient_mobileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recipient_name {
            get {
                return this.recipient_nameField;
            }
            set {
                this.recipient_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sender_mobile {
            get {
                return this.sender_mobileField;
            }
            set {
                this.sender_mobileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sender_name {
            get {
                return this.sender_nameField;
            }
            set {
                this.sender_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEXGetShipmentData {
        
        private System.Nullable<decimal> codField;
        
        private bool codFieldSpecified;
        
        private System.Nullable<decimal> cod_remittanceField;
        
        private bool cod_remittanceFieldSpecified;
        
        private string consignment_noField;
        
        private string delivery_dateField;
        
        private string discountField;
        
        private System.Nullable<decimal> freight_chargeField;
        
        private bool freight_chargeFieldSpecified;
        
        private string net_totalField;
        
        private System.Nullable<decimal> other_chargeField;
        
        private bool other_chargeFieldSpecified;
        
        private string pickup_dateField;
        
        private string postal_codeField;
        
        private string reasonField;
        
        private string recipient_mobileField;
        
        private string recipient_nameField;
        
        private string sender_mobileField;
        
        private string sender_nameField;
        
        private string statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cod {
            get {
                return this.codField;
            }
            set {
                this.codField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codSpecified {
            get {
                return this.codFieldSpecified;
            }
            set {
                this.codFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cod_remittance {
            get {
                return this.cod_remittanceField;
            }
            set {
                this.cod_remittanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cod_remittanceSpecified {
            get {
                return this.cod_remittanceFieldSpecified;
            }
            set {
                this.cod_remittanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consignment_no {
            get {
                return this.consignment_noField;
            }
            set {
                this.consignment_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string delivery_date {
            get {
                return this.delivery_dateField;
            }
            set {
                this.delivery_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> freight_charge {
            get {
                return this.freight_chargeField;
            }
            set {
                this.freight_chargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freight_chargeSpecified {
            get {
                return this.freight_chargeFieldSpecified;
            }
            set {
                this.freight_chargeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string net_total {
            get {
                return this.net_totalField;
            }
            set {
                this.net_totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> other_charge {
            get {
                return this.other_chargeField;
            }
            set {
                this.other_chargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool other_chargeSpecified {
            get {
                return this.other_chargeFieldSpecified;
            }
            set {
                this.other_chargeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pickup_date {
            get {
                return this.pickup_dateField;
            }
            set {
                this.pickup_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string postal_code {
            get {
                return this.postal_codeField;
            }
            set {
                this.postal_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recipient_mobile {
            get {
                return this.recipient_mobileField;
            }
            set {
                this.recipient_mobileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recipient_name {
            get {
                return this.recipient_nameField;
            }
            set {
                this.recipient_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sender_mobile {
            get {
                return this.sender_mobileField;
            }
            set {
                this.sender_mobileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sender_name {
            get {
                return this.sender_nameField;
            }
            set {
                this.sender_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class CODCList {
        
        private string cODC_TypeField;
        
        private System.Nullable<decimal> cOD_AmountField;
        
        private bool cOD_AmountFieldSpecified;
        
        private System.Nullable<decimal> cOD_Collected_AmountField;
        
        private bool cOD_Collected_AmountFieldSpecified;
        
        private string cOD_Collected_DateField;
        
        private string cOD_RefuseField;
        
        private string cOD_Transaction_ReferenceField;
        
        private string consignment_NOField;
        
        private string dC_CodeField;
        
        private string pOD_DateField;
        
        private System.Nullable<decimal> topup_AmountField;
        
        private bool topup_AmountFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CODC_Type {
            get {
                return this.cODC_TypeField;
            }
            set {
                this.cODC_TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> COD_Amount {
            get {
                return this.cOD_AmountField;
            }
            set {
                this.cOD_AmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COD_AmountSpecified {
            get {
                return this.cOD_AmountFieldSpecified;
            }
            set {
                this.cOD_AmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> COD_Collected_Amount {
            get {
                return this.cOD_Collected_AmountField;
            }
            set {
                this.cOD_Collected_AmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COD_Collected_AmountSpecified {
            get {
                return this.cOD_Collected_AmountFieldSpecified;
            }
            set {
                this.cOD_Collected_AmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string COD_Collected_Date {
            get {
                return this.cOD_Collected_DateField;
            }
            set {
                this.cOD_Collected_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string COD_Refuse {
            get {
                return this.cOD_RefuseField;
            }
            set {
                this.cOD_RefuseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string COD_Transaction_Reference {
            get {
                return this.cOD_Transaction_ReferenceField;
            }
            set {
                this.cOD_Transaction_ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Consignment_NO {
            get {
                return this.consignment_NOField;
            }
            set {
                this.consignment_NOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DC_Code {
            get {
                return this.dC_CodeField;
            }
            set {
                this.dC_CodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string POD_Date {
            get {
                return this.pOD_DateField;
            }
            set {
                this.pOD_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Topup_Amount {
            get {
                return this.topup_AmountField;
            }
            set {
                this.topup_AmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Topup_AmountSpecified {
            get {
                return this.topup_AmountFieldSpecified;
            }
            set {
                this.topup_AmountFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_MHUB_UNSOP_BY_BARCODE_CAGE_OUTPUT_MODEL {
        
        private string barcodeCageScanField;
        
        private string messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BarcodeCageScan {
            get {
                return this.barcodeCageScanField;
            }
            set {
                this.barcodeCageScanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_Consignment_RTSP_Error {
        
        private string consignment_NoField;
        
        private string messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Consignment_No {
            get {
                return this.consignment_NoField;
            }
            set {
                this.consignment_NoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_Update_Booking_Status_Result {
        
        private string bookingNoField;
        
        private string descriptionField;
        
        private string updateResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BookingNo {
            get {
                return this.bookingNoField;
            }
            set {
                this.bookingNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UpdateResult {
            get {
                return this.updateResultField;
            }
            set {
                this.updateResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class CageDroppointDetail {
        
        private string cageNoField;
        
        private System.Nullable<int> totalBoxField;
        
        private bool totalBoxFieldSpecified;
        
        private System.Nullable<int> totalConField;
        
        private bool totalConFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CageNo {
            get {
                return this.cageNoField;
            }
            set {
                this.cageNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TotalBox {
            get {
                return this.totalBoxField;
            }
            set {
                this.totalBoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalBoxSpecified {
            get {
                return this.totalBoxFieldSpecified;
            }
            set {
                this.totalBoxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TotalCon {
            get {
                return this.totalConField;
            }
            set {
                this.totalConField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalConSpecified {
            get {
                return this.totalConFieldSpecified;
            }
            set {
                this.totalConFieldSpecified = value;
            }
        }
    }
}
