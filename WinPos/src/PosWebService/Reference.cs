#pragma warning disable 1591

namespace WinPos.PosWebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Asset_Tracking_Consignment {
        
        private string barcodeScanField;
        
        private string batchNoField;
        
        private string createdByField;
        
        private System.DateTime createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string locationDCField;
        
        private string machineNameField;
        
        private string pUPCodeField;
        
        private System.DateTime scanDatetimeField;
        
        private bool scanDatetimeFieldSpecified;
        
        private string statusCodeField;
        
        private string typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BarcodeScan {
            get {
                return this.barcodeScanField;
            }
            set {
                this.barcodeScanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchNo {
            get {
                return this.batchNoField;
            }
            set {
                this.batchNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationDC {
            get {
                return this.locationDCField;
            }
            set {
                this.locationDCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MachineName {
            get {
                return this.machineNameField;
            }
            set {
                this.machineNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PUPCode {
            get {
                return this.pUPCodeField;
            }
            set {
                this.pUPCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ScanDatetime {
            get {
                return this.scanDatetimeField;
            }
            set {
                this.scanDatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScanDatetimeSpecified {
            get {
                return this.scanDatetimeFieldSpecified;
            }
            set {
                this.scanDatetimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_HUB_SYNC_BATCH_CAGE_Data {
        
        private string batch_NoField;
        
        private string cage_NoField;
        
        private string created_ByField;
        
        private System.Nullable<System.DateTime> created_DateField;
        
        private bool created_DateFieldSpecified;
        
        private string locationField;
        
        private string machine_IDField;
        
        private string master_Cage_NoField;
        
        private System.DateTime scanned_DateField;
        
        private bool scanned_DateFieldSpecified;
        
        private string scanner_IDField;
        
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
        public string Cage_No {
            get {
                return this.cage_NoField;
            }
            set {
                this.cage_NoField = value;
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
        public string Machine_ID {
            get {
                return this.machine_IDField;
            }
            set {
                this.machine_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Master_Cage_No {
            get {
                return this.master_Cage_NoField;
            }
            set {
                this.master_Cage_NoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Scanned_Date {
            get {
                return this.scanned_DateField;
            }
            set {
                this.scanned_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Scanned_DateSpecified {
            get {
                return this.scanned_DateFieldSpecified;
            }
            set {
                this.scanned_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Scanner_ID {
            get {
                return this.scanner_IDField;
            }
            set {
                this.scanner_IDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Onsite_Staging_Sync_Consignment {
        
        private string batchNoField;
        
        private string booking_NoField;
        
        private string consignmentNoField;
        
        private string deliveryRouteField;
        
        private string lH_CodeField;
        
        private string locationField;
        
        private int packageNoField;
        
        private bool packageNoFieldSpecified;
        
        private string personInchargeField;
        
        private string postCodeField;
        
        private string remarkField;
        
        private string routeCodeField;
        
        private string serviceCodeField;
        
        private string statusCodeField;
        
        private int totalPackageField;
        
        private bool totalPackageFieldSpecified;
        
        private string trackingByField;
        
        private string trackingDateField;
        
        private string vehicleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchNo {
            get {
                return this.batchNoField;
            }
            set {
                this.batchNoField = value;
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
        public string DeliveryRoute {
            get {
                return this.deliveryRouteField;
            }
            set {
                this.deliveryRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LH_Code {
            get {
                return this.lH_CodeField;
            }
            set {
                this.lH_CodeField = value;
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
        public int PackageNo {
            get {
                return this.packageNoField;
            }
            set {
                this.packageNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageNoSpecified {
            get {
                return this.packageNoFieldSpecified;
            }
            set {
                this.packageNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PersonIncharge {
            get {
                return this.personInchargeField;
            }
            set {
                this.personInchargeField = value;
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
        public string ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingBy {
            get {
                return this.trackingByField;
            }
            set {
                this.trackingByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingDate {
            get {
                return this.trackingDateField;
            }
            set {
                this.trackingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class KESEDI_SYNC_STATUS_Consignment {
        
        private string batchNoField;
        
        private string consignmentNoField;
        
        private string deliveryRouteField;
        
        private int packageNoField;
        
        private bool packageNoFieldSpecified;
        
        private string personInchargeField;
        
        private string remarkField;
        
        private string routeCodeField;
        
        private string statusCodeField;
        
        private int totalPackageField;
        
        private bool totalPackageFieldSpecified;
        
        private string trackingByField;
        
        private string trackingDateField;
        
        private string vehicleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchNo {
            get {
                return this.batchNoField;
            }
            set {
                this.batchNoField = value;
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
        public string DeliveryRoute {
            get {
                return this.deliveryRouteField;
            }
            set {
                this.deliveryRouteField = value;
            }
        }
        
        /// <remarks/>
        public int PackageNo {
            get {
                return this.packageNoField;
            }
            set {
                this.packageNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageNoSpecified {
            get {
                return this.packageNoFieldSpecified;
            }
            set {
                this.packageNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PersonIncharge {
            get {
                return this.personInchargeField;
            }
            set {
                this.personInchargeField = value;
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
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingBy {
            get {
                return this.trackingByField;
            }
            set {
                this.trackingByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingDate {
            get {
                return this.trackingDateField;
            }
            set {
                this.trackingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_HUB_SIP_LABEL_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Consignment_Status_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_DMS_BATCHES_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_NEW_HCR_BATCH_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_NEW_HCS_BATCH_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_BSD_Check_TELSAVIA_BATCH_ByRoute_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_BSD_NEW_TELSAVIA_BATCH_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_NEW_TELSAVIA_BATCH_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Check_TELSAVIA_BATCH_ByRoute_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_TELSAVIA_BATCH_LIST_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_HCS_BATCHDETAIL_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_DMS_HCS_BATCH_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_DMS_BATCH_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Get_System_Status_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Get_System_Service_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Get_Master_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Batch_Close_Update_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BATCH_UPDATE_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HCS_Cover_Sheet_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Print_DR_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Print_DR_LH_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_HC_Status_Sync_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HCS_Batch_Detail_List_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HCS_Batch_List_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch_Detail_List_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Batch_List_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_BSD_Staging_Sync_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Connect_Sync_HCR_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Connect_Sync_HCS_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Staging_Sync_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_LicensePlate_ByCon_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_LicensePlate_Record_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Create_HC_Batch_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Create_Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Status_Sync_By_Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_VEHICLE_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_BSD_POD_ConsignmentStatus_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Topup_Sync_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Status_Sync_By_Route))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_GET_TELSAVIA_BATCH_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_MHUB_GET_TELSAVIA_BATCH_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_HUB_NEW_TELSAVIA_BATCH_INPUT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Asset_Tracking_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_HUB_SYNC_BATCH_CAGE_InputParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALRIVEX_Onsite_Staging_Sync_Input))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KESEDI_SYNC_STATUS_CLS_Input))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Base_Login_Check {
        
        private string passwordField;
        
        private string userField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_HUB_SIP_LABEL_Input : Base_Login_Check {
        
        private string applicationField;
        
        private string dcField;
        
        private string ipField;
        
        private string machineField;
        
        private ConsignmentLicensePlate[] objectListField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DC {
            get {
                return this.dcField;
            }
            set {
                this.dcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IP {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ConsignmentLicensePlate[] ObjectList {
            get {
                return this.objectListField;
            }
            set {
                this.objectListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Consignment_Status_Input : Base_Login_Check {
        
        private Consignment_Status[] consignmentStatusListField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Consignment_Status[] ConsignmentStatusList {
            get {
                return this.consignmentStatusListField;
            }
            set {
                this.consignmentStatusListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_DMS_BATCHES_INPUT : Base_Login_Check {
        
        private string batchDateField;
        
        private string batchTypeField;
        
        private string originDCField;
        
        private string routeCodeField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchDate {
            get {
                return this.batchDateField;
            }
            set {
                this.batchDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchType {
            get {
                return this.batchTypeField;
            }
            set {
                this.batchTypeField = value;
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
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_NEW_HCR_BATCH_Input : Base_Login_Check {
        
        private string locationDCField;
        
        private string tokenStringField;
        
        private string typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationDC {
            get {
                return this.locationDCField;
            }
            set {
                this.locationDCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_NEW_HCS_BATCH_Input : Base_Login_Check {
        
        private string batchTypeField;
        
        private string locationDCField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchType {
            get {
                return this.batchTypeField;
            }
            set {
                this.batchTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationDC {
            get {
                return this.locationDCField;
            }
            set {
                this.locationDCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_BSD_Check_TELSAVIA_BATCH_ByRoute_INPUT : Base_Login_Check {
        
        private string batchTypeField;
        
        private string locationDCField;
        
        private string routeCodeField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchType {
            get {
                return this.batchTypeField;
            }
            set {
                this.batchTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationDC {
            get {
                return this.locationDCField;
            }
            set {
                this.locationDCField = value;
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
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_BSD_NEW_TELSAVIA_BATCH_INPUT : Base_Login_Check {
        
        private string batchTypeField;
        
        private string locationDCField;
        
        private string routeCodeField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchType {
            get {
                return this.batchTypeField;
            }
            set {
                this.batchTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationDC {
            get {
                return this.locationDCField;
            }
            set {
                this.locationDCField = value;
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
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_NEW_TELSAVIA_BATCH_INPUT : Base_Login_Check {
        
        private string batchTypeField;
        
        private string locationDCField;
        
        private string routeCodeField;
        
        private string tokenStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatchType {
            get {
                return this.batchTypeField;
            }
            set {
                this.batchTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationDC {
            get {
                return this.locationDCField;
            }
            set {
                this.locationDCField = value;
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
        public string TokenString {
            get {
                return this.tokenStringField;
            }
            set {
                this.tokenStringField = value;
            }
        }
    }
}

#pragma warning restore 1591
