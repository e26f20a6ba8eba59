namespace WinPos.PosWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class SMSInfo {
        
        private int customer_IDField;
        
        private bool customer_IDFieldSpecified;
        
        private System.Nullable<int> exception_IDField;
        
        private bool exception_IDFieldSpecified;
        
        private string sender_MobileField;
        
        private int status_IDField;
        
        private bool status_IDFieldSpecified;
        
        private System.Nullable<System.DateTime> tracking_DatetimeField;
        
        private bool tracking_DatetimeFieldSpecified;
        
        private string cod_amountField;
        
        private string consignee_nameField;
        
        private string consignment_noField;
        
        private string couriers_mobile_noField;
        
        private string customer_codeField;
        
        private string messageField;
        
        private string mobile_noField;
        
        private string postpone_dateField;
        
        private string status_codeField;
        
        /// <remarks/>
        public int Customer_ID {
            get {
                return this.customer_IDField;
            }
            set {
                this.customer_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Customer_IDSpecified {
            get {
                return this.customer_IDFieldSpecified;
            }
            set {
                this.customer_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> Exception_ID {
            get {
                return this.exception_IDField;
            }
            set {
                this.exception_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Exception_IDSpecified {
            get {
                return this.exception_IDFieldSpecified;
            }
            set {
                this.exception_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Sender_Mobile {
            get {
                return this.sender_MobileField;
            }
            set {
                this.sender_MobileField = value;
            }
        }

        /// <remarks/>
        public int Status_ID {
            get {
                return this.status_IDField;
            }
            set {
                this.status_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Status_IDSpecified {
            get {
                return this.status_IDFieldSpecified;
            }
            set {
                this.status_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> Tracking_Datetime {
            get {
                return this.tracking_DatetimeField;
            }
            set {
                this.tracking_DatetimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tracking_DatetimeSpecified {
            get {
                return this.tracking_DatetimeFieldSpecified;
            }
            set {
                this.tracking_DatetimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cod_amount {
            get {
                return this.cod_amountField;
            }
            set {
                this.cod_amountField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string consignee_name {
            get {
                return this.consignee_nameField;
            }
            set {
                this.consignee_nameField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string consignment_no {
            get {
                return this.consignment_noField;
            }
            set {
                this.consignment_noField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string couriers_mobile_no {
            get {
                return this.couriers_mobile_noField;
            }
            set {
                this.couriers_mobile_noField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string customer_code {
            get {
                return this.customer_codeField;
            }
            set {
                this.customer_codeField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string mobile_no {
            get {
                return this.mobile_noField;
            }
            set {
                this.mobile_noField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string postpone_date {
            get {
                return this.postpone_dateField;
            }
            set {
                this.postpone_dateField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string status_code {
            get {
                return this.status_codeField;
            }
            set {
                this.status_codeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class PackageSTGInput {
        
        private decimal cBMField;
        
        private bool cBMFieldSpecified;
        
        private string consignment_NoField;
        
        private string created_ByField;
        
        private string created_DateField;
        
        private string delete_FlagField;
        
        private string telsaVia_Sync_DateField;
        
        private string telsaVia_Sync_LogField;
        
        private string telsaVia_Sync_StatusField;
        
        private string labelField;
        
        private string locationField;
        
        private int mPS_NoField;
        
        private bool mPS_NoFieldSpecified;
        
        private string modified_ByField;
        
        private string modified_DateField;
        
        private decimal package_HeightField;
        
        private bool package_HeightFieldSpecified;
        
        private decimal package_LengthField;
        
        private bool package_LengthFieldSpecified;
        
        private int package_QuantityField;
        
        private bool package_QuantityFieldSpecified;
        
        private decimal package_WeightField;
        
        private bool package_WeightFieldSpecified;
        
        private decimal package_WidthField;
        
        private bool package_WidthFieldSpecified;
        
        private string sourceField;
        
        private string source_Sync_DateField;
        
        private string sync_DateField;
        
        private string sync_LogField;
        
        private string sync_StatusField;
        
        private decimal total_Act_WeightField;
        
        private bool total_Act_WeightFieldSpecified;
        
        /// <remarks/>
        public decimal CBM {
            get {
                return this.cBMField;
            }
            set {
                this.cBMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CBMSpecified {
            get {
                return this.cBMFieldSpecified;
            }
            set {
                this.cBMFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Consignment_No {
            get {
                return this.consignment_NoField;
            }
            set {
                this.consignment_NoField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Created_By {
            get {
                return this.created_ByField;
            }
            set {
                this.created_ByField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Created_Date {
            get {
                return this.created_DateField;
            }
            set {
                this.created_DateField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Delete_Flag {
            get {
                return this.delete_FlagField;
            }
            set {
                this.delete_FlagField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TELSAVIA_Sync_Date {
            get {
                return this.telsaVia_Sync_DateField;
            }
            set {
                this.telsaVia_Sync_DateField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TELSAVIA_Sync_Log {
            get {
                return this.telsaVia_Sync_LogField;
            }
            set {
                this.telsaVia_Sync_LogField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TELSAVIA_Sync_Status {
            get {
                return this.telsaVia_Sync_StatusField;
            }
            set {
                this.telsaVia_Sync_StatusField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }

        /// <remarks/>
        public int MPS_No {
            get {
                return this.mPS_NoField;
            }
            set {
                this.mPS_NoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MPS_NoSpecified {
            get {
                return this.mPS_NoFieldSpecified;
            }
            set {
                this.mPS_NoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Modified_By {
            get {
                return this.modified_ByField;
            }
            set {
                this.modified_ByField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Modified_Date {
            get {
                return this.modified_DateField;
            }
            set {
                this.modified_DateField = value;
            }
        }

        /// <remarks/>
        public decimal Package_Height {
            get {
                return this.package_HeightField;
            }
            set {
                this.package_HeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_HeightSpecified {
            get {
                return this.package_HeightFieldSpecified;
            }
            set {
                this.package_HeightFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Package_Length {
            get {
                return this.package_LengthField;
            }
            set {
                this.package_LengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_LengthSpecified {
            get {
                return this.package_LengthFieldSpecified;
            }
            set {
                this.package_LengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int Package_Quantity {
            get {
                return this.package_QuantityField;
            }
            set {
                this.package_QuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_QuantitySpecified {
            get {
                return this.package_QuantityFieldSpecified;
            }
            set {
                this.package_QuantityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Package_Weight {
            get {
                return this.package_WeightField;
            }
            set {
                this.package_WeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_WeightSpecified {
            get {
                return this.package_WeightFieldSpecified;
            }
            set {
                this.package_WeightFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Package_Width {
            get {
                return this.package_WidthField;
            }
            set {
                this.package_WidthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_WidthSpecified {
            get {
                return this.package_WidthFieldSpecified;
            }
            set {
                this.package_WidthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Source_Sync_Date {
            get {
                return this.source_Sync_DateField;
            }
            set {
                this.source_Sync_DateField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Sync_Date {
            get {
                return this.sync_DateField;
            }
            set {
                this.sync_DateField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Sync_Log {
            get {
                return this.sync_LogField;
            }
            set {
                this.sync_LogField = value;
            }
        }
        

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Sync_Status {
            get {
                return this.sync_StatusField;
            }
            set {
                this.sync_StatusField = value;
            }
        }

        /// <remarks/>
        public decimal Total_Act_Weight {
            get {
                return this.total_Act_WeightField;
            }
            set {
                this.total_Act_WeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Total_Act_WeightSpecified {
            get {
                return this.total_Act_WeightFieldSpecified;
            }
            set {
                this.total_Act_WeightFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_Consignment_RTSP_Input {
        
        private decimal cOPC_AmountField;
        
        private bool cOPC_AmountFieldSpecified;
        
        private string consignment_NoField;
        
        private string messageField;
        
        private string receipt_DateTimeField;
        
        private string receipt_NoField;
        
        private bool statusField;
        
        private bool statusFieldSpecified;
        
        /// <remarks/>
        public decimal COPC_Amount {
            get {
                return this.cOPC_AmountField;
            }
            set {
                this.cOPC_AmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COPC_AmountSpecified {
            get {
                return this.cOPC_AmountFieldSpecified;
            }
            set {
                this.cOPC_AmountFieldSpecified = value;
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
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receipt_DateTime {
            get {
                return this.receipt_DateTimeField;
            }
            set {
                this.receipt_DateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receipt_No {
            get {
                return this.receipt_NoField;
            }
            set {
                this.receipt_NoField = value;
            }
        }
        
        /// <remarks/>
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_Update_Booking_Status {
        
        private System.Nullable<int> act_Total_Pickup_ConsField;
        
        private bool act_Total_Pickup_ConsFieldSpecified;
        
        private System.Nullable<int> act_Total_Pickup_PkgField;
        
        private bool act_Total_Pickup_PkgFieldSpecified;
        
        private string booking_NoField;
        
        private System.Nullable<decimal> cash_CollectedField;
        
        private bool cash_CollectedFieldSpecified;
        
        private string cash_Collected_TypeField;
        
        private string person_InchargeField;
        
        private string remarkField;
        
        private string status_CodeField;
        
        private string update_ByField;
        
        private string update_DateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Act_Total_Pickup_Cons {
            get {
                return this.act_Total_Pickup_ConsField;
            }
            set {
                this.act_Total_Pickup_ConsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Act_Total_Pickup_ConsSpecified {
            get {
                return this.act_Total_Pickup_ConsFieldSpecified;
            }
            set {
                this.act_Total_Pickup_ConsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Act_Total_Pickup_Pkg {
            get {
                return this.act_Total_Pickup_PkgField;
            }
            set {
                this.act_Total_Pickup_PkgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Act_Total_Pickup_PkgSpecified {
            get {
                return this.act_Total_Pickup_PkgFieldSpecified;
            }
            set {
                this.act_Total_Pickup_PkgFieldSpecified = value;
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
        public System.Nullable<decimal> Cash_Collected {
            get {
                return this.cash_CollectedField;
            }
            set {
                this.cash_CollectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cash_CollectedSpecified {
            get {
                return this.cash_CollectedFieldSpecified;
            }
            set {
                this.cash_CollectedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Cash_Collected_Type {
            get {
                return this.cash_Collected_TypeField;
            }
            set {
                this.cash_Collected_TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Person_Incharge {
            get {
                return this.person_InchargeField;
            }
            set {
                this.person_InchargeField = value;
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
        public string Status_Code {
            get {
                return this.status_CodeField;
            }
            set {
                this.status_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Update_By {
            get {
                return this.update_ByField;
            }
            set {
                this.update_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Update_Date {
            get {
                return this.update_DateField;
            }
            set {
                this.update_DateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_MHUB_UNSOP_BY_BARCODE_CAGE_MODEL {
        
        private string barcodeCageScanField;
        
        private string batchNoField;
        
        private string scanned_dateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string BarcodeCageScan {
            get {
                return this.barcodeCageScanField;
            }
            set {
                this.barcodeCageScanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string BatchNo {
            get {
                return this.batchNoField;
            }
            set {
                this.batchNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Scanned_date {
            get {
                return this.scanned_dateField;
            }
            set {
                this.scanned_dateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_CAGE_UPDATE_LIST_CAGE_STATUS_INPUT {
        
        private string close_StatusField;
        
        private string master_Cage_NoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Close_Status {
            get {
                return this.close_StatusField;
            }
            set {
                this.close_StatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Master_Cage_No {
            get {
                return this.master_Cage_NoField;
            }
            set {
                this.master_Cage_NoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_CAGE_DROPPOINT_DELETED {
        
        private string cage_Droppoint_Cage_NoField;
        
        private string cage_Droppoint_DC_CodeField;
        
        private string master_Cage_NoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Cage_Droppoint_Cage_No {
            get {
                return this.cage_Droppoint_Cage_NoField;
            }
            set {
                this.cage_Droppoint_Cage_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Cage_Droppoint_DC_Code {
            get {
                return this.cage_Droppoint_DC_CodeField;
            }
            set {
                this.cage_Droppoint_DC_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Master_Cage_No {
            get {
                return this.master_Cage_NoField;
            }
            set {
                this.master_Cage_NoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_SYNC_SIPLH_DETAIL {
        
        private string consignment_BarcodeField;
        
        private string machineField;
        
        private string pUP_CodeField;
        
        private string scanned_DateField;
        
        private string truck_IdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Consignment_Barcode {
            get {
                return this.consignment_BarcodeField;
            }
            set {
                this.consignment_BarcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Machine {
            get {
                return this.machineField;
            }
            set {
                this.machineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PUP_Code {
            get {
                return this.pUP_CodeField;
            }
            set {
                this.pUP_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Scanned_Date {
            get {
                return this.scanned_DateField;
            }
            set {
                this.scanned_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Truck_Id {
            get {
                return this.truck_IdField;
            }
            set {
                this.truck_IdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_SYNC_SOPCAGE_DETAIL {
        
        private string batch_NoField;
        
        private string cageNoField;
        
        private string lH_RouteField;
        
        private string machine_IdField;
        
        private string masterCageNoField;
        
        private string master_Batch_NoField;
        
        private string scanned_DateField;
        
        private string truck_IdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Batch_No {
            get {
                return this.batch_NoField;
            }
            set {
                this.batch_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CageNo {
            get {
                return this.cageNoField;
            }
            set {
                this.cageNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string LH_Route {
            get {
                return this.lH_RouteField;
            }
            set {
                this.lH_RouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Machine_Id {
            get {
                return this.machine_IdField;
            }
            set {
                this.machine_IdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string MasterCageNo {
            get {
                return this.masterCageNoField;
            }
            set {
                this.masterCageNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Master_Batch_No {
            get {
                return this.master_Batch_NoField;
            }
            set {
                this.master_Batch_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Scanned_Date {
            get {
                return this.scanned_DateField;
            }
            set {
                this.scanned_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Truck_Id {
            get {
                return this.truck_IdField;
            }
            set {
                this.truck_IdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_SYNC_SOPLH_AND_CLS_DETAIL {
        
        private string consignment_BarcodeField;
        
        private string machineField;
        
        private string masterBatchNoField;
        
        private string routeCodeField;
        
        private string scanned_DateField;
        
        private string statusCodeField;
        
        private string truck_IdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Consignment_Barcode {
            get {
                return this.consignment_BarcodeField;
            }
            set {
                this.consignment_BarcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Machine {
            get {
                return this.machineField;
            }
            set {
                this.machineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string MasterBatchNo {
            get {
                return this.masterBatchNoField;
            }
            set {
                this.masterBatchNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string RouteCode {
            get {
                return this.routeCodeField;
            }
            set {
                this.routeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Scanned_Date {
            get {
                return this.scanned_DateField;
            }
            set {
                this.scanned_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Truck_Id {
            get {
                return this.truck_IdField;
            }
            set {
                this.truck_IdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_POST_UNCAGE_DETAIL {
        
        private string consignment_BarcodeField;
        
        private string machine_IDField;
        
        private string master_Cage_NoField;
        
        private string scanned_DateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Consignment_Barcode {
            get {
                return this.consignment_BarcodeField;
            }
            set {
                this.consignment_BarcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Machine_ID {
            get {
                return this.machine_IDField;
            }
            set {
                this.machine_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Master_Cage_No {
            get {
                return this.master_Cage_NoField;
            }
            set {
                this.master_Cage_NoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Scanned_Date {
            get {
                return this.scanned_DateField;
            }
            set {
                this.scanned_DateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class RALRIVEX_HUB_POST_CAGE_DETAIL {
        
        private string consignment_BarcodeField;
        
        private string machine_IDField;
        
        private string master_Cage_NoField;
        
        private string origin_DCField;
        
        private string scanned_DateField;
        
        private string scanner_IDField;
        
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
        public string Scanned_Date {
            get {
                return this.scanned_DateField;
            }
            set {
                this.scanned_DateField = value;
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
}
