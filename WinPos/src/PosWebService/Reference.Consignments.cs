namespace WinPos.PosWebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class MasterDistrictData {
        
        private string active_StatusField;
        
        private string created_ByField;
        
        private System.Nullable<System.DateTime> created_DateField;
        
        private bool created_DateFieldSpecified;
        
        private string district_CodeField;
        
        private string district_EN_DescField;
        
        private string district_TH_DescField;
        
        private string modified_ByField;
        
        private System.Nullable<System.DateTime> modified_DateField;
        
        private bool modified_DateFieldSpecified;
        
        private string province_CodeField;
        
        private System.Nullable<int> reference_IDField;
        
        private bool reference_IDFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Active_Status {
            get {
                return this.active_StatusField;
            }
            set {
                this.active_StatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Created_By {
            get {
                return this.created_ByField;
            }
            set {
                this.created_ByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Created_Date {
            get {
                return this.created_DateField;
            }
            set {
                this.created_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Created_DateSpecified {
            get {
                return this.created_DateFieldSpecified;
            }
            set {
                this.created_DateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string District_Code {
            get {
                return this.district_CodeField;
            }
            set {
                this.district_CodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string District_EN_Desc {
            get {
                return this.district_EN_DescField;
            }
            set {
                this.district_EN_DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string District_TH_Desc {
            get {
                return this.district_TH_DescField;
            }
            set {
                this.district_TH_DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Modified_By {
            get {
                return this.modified_ByField;
            }
            set {
                this.modified_ByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Modified_Date {
            get {
                return this.modified_DateField;
            }
            set {
                this.modified_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Modified_DateSpecified {
            get {
                return this.modified_DateFieldSpecified;
            }
            set {
                this.modified_DateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Province_Code {
            get {
                return this.province_CodeField;
            }
            set {
                this.province_CodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Reference_ID {
            get {
                return this.reference_IDField;
            }
            set {
                this.reference_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Reference_IDSpecified {
            get {
                return this.reference_IDFieldSpecified;
            }
            set {
                this.reference_IDFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.TELSAVIAMobile")]
    public partial class BatchMobile {
        
        private string batchDateField;
        
        private string batchNoField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchDate {
            get {
                return this.batchDateField;
            }
            set {
                this.batchDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchNo {
            get {
                return this.batchNoField;
            }
            set {
                this.batchNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.MPUP")]
    public partial class PickupConsignmentPackage {
        
        private System.Nullable<decimal> cBMField;
        
        private bool cBMFieldSpecified;
        
        private string chargeTypeField;
        
        private System.Nullable<decimal> chargeWeightField;
        
        private bool chargeWeightFieldSpecified;
        
        private System.Nullable<decimal> freightChargePkgField;
        
        private bool freightChargePkgFieldSpecified;
        
        private decimal packageHeightField;
        
        private bool packageHeightFieldSpecified;
        
        private decimal packageLengthField;
        
        private bool packageLengthFieldSpecified;
        
        private int packageNoField;
        
        private bool packageNoFieldSpecified;
        
        private decimal packageQuantityField;
        
        private bool packageQuantityFieldSpecified;
        
        private string packageSizeField;
        
        private decimal packageWeightField;
        
        private bool packageWeightFieldSpecified;
        
        private decimal packageWidthField;
        
        private bool packageWidthFieldSpecified;
        
        private System.Nullable<decimal> totalActualWeightField;
        
        private bool totalActualWeightFieldSpecified;
        
        private System.Nullable<decimal> totalRoundDimWeightField;
        
        private bool totalRoundDimWeightFieldSpecified;
        
        private System.Nullable<decimal> totalRoundWeightField;
        
        private bool totalRoundWeightFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CBM {
            get {
                return this.cBMField;
            }
            set {
                this.cBMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CBMSpecified {
            get {
                return this.cBMFieldSpecified;
            }
            set {
                this.cBMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ChargeWeight {
            get {
                return this.chargeWeightField;
            }
            set {
                this.chargeWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeWeightSpecified {
            get {
                return this.chargeWeightFieldSpecified;
            }
            set {
                this.chargeWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> FreightChargePkg {
            get {
                return this.freightChargePkgField;
            }
            set {
                this.freightChargePkgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightChargePkgSpecified {
            get {
                return this.freightChargePkgFieldSpecified;
            }
            set {
                this.freightChargePkgFieldSpecified = value;
            }
        }
        
        public decimal PackageHeight {
            get {
                return this.packageHeightField;
            }
            set {
                this.packageHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageHeightSpecified {
            get {
                return this.packageHeightFieldSpecified;
            }
            set {
                this.packageHeightFieldSpecified = value;
            }
        }
        
        public decimal PackageLength {
            get {
                return this.packageLengthField;
            }
            set {
                this.packageLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageLengthSpecified {
            get {
                return this.packageLengthFieldSpecified;
            }
            set {
                this.packageLengthFieldSpecified = value;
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
        
        public decimal PackageQuantity {
            get {
                return this.packageQuantityField;
            }
            set {
                this.packageQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageQuantitySpecified {
            get {
                return this.packageQuantityFieldSpecified;
            }
            set {
                this.packageQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PackageSize {
            get {
                return this.packageSizeField;
            }
            set {
                this.packageSizeField = value;
            }
        }
        
        public decimal PackageWeight {
            get {
                return this.packageWeightField;
            }
            set {
                this.packageWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageWeightSpecified {
            get {
                return this.packageWeightFieldSpecified;
            }
            set {
                this.packageWeightFieldSpecified = value;
            }
        }
        
        public decimal PackageWidth {
            get {
                return this.packageWidthField;
            }
            set {
                this.packageWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageWidthSpecified {
            get {
                return this.packageWidthFieldSpecified;
            }
            set {
                this.packageWidthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalActualWeight {
            get {
                return this.totalActualWeightField;
            }
            set {
                this.totalActualWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalActualWeightSpecified {
            get {
                return this.totalActualWeightFieldSpecified;
            }
            set {
                this.totalActualWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalRoundDimWeight {
            get {
                return this.totalRoundDimWeightField;
            }
            set {
                this.totalRoundDimWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalRoundDimWeightSpecified {
            get {
                return this.totalRoundDimWeightFieldSpecified;
            }
            set {
                this.totalRoundDimWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalRoundWeight {
            get {
                return this.totalRoundWeightField;
            }
            set {
                this.totalRoundWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalRoundWeightSpecified {
            get {
                return this.totalRoundWeightFieldSpecified;
            }
            set {
                this.totalRoundWeightFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.MPUP")]
    public partial class PickupConsignment {
        
        private System.Nullable<decimal> actualRoundWeightField;
        
        private bool actualRoundWeightFieldSpecified;
        
        private System.Nullable<decimal> actualWeightField;
        
        private bool actualWeightFieldSpecified;
        
        private System.Nullable<decimal> cODAmountField;
        
        private bool cODAmountFieldSpecified;
        
        private string chargeTypeField;
        
        private decimal chargeWeightField;
        
        private bool chargeWeightFieldSpecified;
        
        private int consignmentSeqNoField;
        
        private bool consignmentSeqNoFieldSpecified;
        
        private decimal declareValueField;
        
        private bool declareValueFieldSpecified;
        
        private System.Nullable<decimal> dimRoundWeightField;
        
        private bool dimRoundWeightFieldSpecified;
        
        private System.Nullable<decimal> dimWeightField;
        
        private bool dimWeightFieldSpecified;
        
        private decimal eSASurchargeField;
        
        private bool eSASurchargeFieldSpecified;
        
        private string estDeliveryDateField;
        
        private decimal freightChargeField;
        
        private bool freightChargeFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private decimal insuranceSurchargeField;
        
        private bool insuranceSurchargeFieldSpecified;
        
        private decimal otherSurchargeField;
        
        private bool otherSurchargeFieldSpecified;
        
        private PickupConsignmentPackage[] pickupConsignmentPackageListField;
        
        private string recipientPostcodeField;
        
        private string serviceCodeField;
        
        private decimal totalChargeField;
        
        private bool totalChargeFieldSpecified;
        
        private int totalPackageField;
        
        private bool totalPackageFieldSpecified;
        
        private decimal vASSurchargeField;
        
        private bool vASSurchargeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ActualRoundWeight {
            get {
                return this.actualRoundWeightField;
            }
            set {
                this.actualRoundWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRoundWeightSpecified {
            get {
                return this.actualRoundWeightFieldSpecified;
            }
            set {
                this.actualRoundWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ActualWeight {
            get {
                return this.actualWeightField;
            }
            set {
                this.actualWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualWeightSpecified {
            get {
                return this.actualWeightFieldSpecified;
            }
            set {
                this.actualWeightFieldSpecified = value;
            }
        }
        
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
        public string ChargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        public decimal ChargeWeight {
            get {
                return this.chargeWeightField;
            }
            set {
                this.chargeWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeWeightSpecified {
            get {
                return this.chargeWeightFieldSpecified;
            }
            set {
                this.chargeWeightFieldSpecified = value;
            }
        }
        
        public int ConsignmentSeqNo {
            get {
                return this.consignmentSeqNoField;
            }
            set {
                this.consignmentSeqNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsignmentSeqNoSpecified {
            get {
                return this.consignmentSeqNoFieldSpecified;
            }
            set {
                this.consignmentSeqNoFieldSpecified = value;
            }
        }
        
        public decimal DeclareValue {
            get {
                return this.declareValueField;
            }
            set {
                this.declareValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeclareValueSpecified {
            get {
                return this.declareValueFieldSpecified;
            }
            set {
                this.declareValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DimRoundWeight {
            get {
                return this.dimRoundWeightField;
            }
            set {
                this.dimRoundWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DimRoundWeightSpecified {
            get {
                return this.dimRoundWeightFieldSpecified;
            }
            set {
                this.dimRoundWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DimWeight {
            get {
                return this.dimWeightField;
            }
            set {
                this.dimWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DimWeightSpecified {
            get {
                return this.dimWeightFieldSpecified;
            }
            set {
                this.dimWeightFieldSpecified = value;
            }
        }
        
        public decimal ESASurcharge {
            get {
                return this.eSASurchargeField;
            }
            set {
                this.eSASurchargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ESASurchargeSpecified {
            get {
                return this.eSASurchargeFieldSpecified;
            }
            set {
                this.eSASurchargeFieldSpecified = value;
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
        
        public decimal FreightCharge {
            get {
                return this.freightChargeField;
            }
            set {
                this.freightChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightChargeSpecified {
            get {
                return this.freightChargeFieldSpecified;
            }
            set {
                this.freightChargeFieldSpecified = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public decimal InsuranceSurcharge {
            get {
                return this.insuranceSurchargeField;
            }
            set {
                this.insuranceSurchargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceSurchargeSpecified {
            get {
                return this.insuranceSurchargeFieldSpecified;
            }
            set {
                this.insuranceSurchargeFieldSpecified = value;
            }
        }
        
        public decimal OtherSurcharge {
            get {
                return this.otherSurchargeField;
            }
            set {
                this.otherSurchargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherSurchargeSpecified {
            get {
                return this.otherSurchargeFieldSpecified;
            }
            set {
                this.otherSurchargeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PickupConsignmentPackage[] PickupConsignmentPackageList {
            get {
                return this.pickupConsignmentPackageListField;
            }
            set {
                this.pickupConsignmentPackageListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientPostcode {
            get {
                return this.recipientPostcodeField;
            }
            set {
                this.recipientPostcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        public decimal TotalCharge {
            get {
                return this.totalChargeField;
            }
            set {
                this.totalChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalChargeSpecified {
            get {
                return this.totalChargeFieldSpecified;
            }
            set {
                this.totalChargeFieldSpecified = value;
            }
        }
        
        public int TotalPackage {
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
        
        public decimal VASSurcharge {
            get {
                return this.vASSurchargeField;
            }
            set {
                this.vASSurchargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VASSurchargeSpecified {
            get {
                return this.vASSurchargeFieldSpecified;
            }
            set {
                this.vASSurchargeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Models.MPUP")]
    public partial class ConsignmentModel {
        
        private string bookingNoField;
        
        private string cODAccountField;
        
        private decimal cODFeeField;
        
        private bool cODFeeFieldSpecified;
        
        private string cODTypeField;
        
        private decimal cOPAmountField;
        
        private bool cOPAmountFieldSpecified;
        
        private string consignmentNoField;
        
        private decimal dELFeeField;
        
        private bool dELFeeFieldSpecified;
        
        private string emailField;
        
        private decimal pUPFeeField;
        
        private bool pUPFeeFieldSpecified;
        
        private string recipientNameField;
        
        private string recipientPostCodeField;
        
        private string serviceCodeField;
        
        private string sizeField;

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
        public string CODAccount {
            get {
                return this.cODAccountField;
            }
            set {
                this.cODAccountField = value;
            }
        }
        
        public decimal CODFee {
            get {
                return this.cODFeeField;
            }
            set {
                this.cODFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CODFeeSpecified {
            get {
                return this.cODFeeFieldSpecified;
            }
            set {
                this.cODFeeFieldSpecified = value;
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
        
        public decimal COPAmount {
            get {
                return this.cOPAmountField;
            }
            set {
                this.cOPAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COPAmountSpecified {
            get {
                return this.cOPAmountFieldSpecified;
            }
            set {
                this.cOPAmountFieldSpecified = value;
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
        
        public decimal DELFee {
            get {
                return this.dELFeeField;
            }
            set {
                this.dELFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DELFeeSpecified {
            get {
                return this.dELFeeFieldSpecified;
            }
            set {
                this.dELFeeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public decimal PUPFee {
            get {
                return this.pUPFeeField;
            }
            set {
                this.pUPFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PUPFeeSpecified {
            get {
                return this.pUPFeeFieldSpecified;
            }
            set {
                this.pUPFeeFieldSpecified = value;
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
        public string RecipientPostCode {
            get {
                return this.recipientPostCodeField;
            }
            set {
                this.recipientPostCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
}
