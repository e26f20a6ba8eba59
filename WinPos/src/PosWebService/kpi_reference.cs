namespace WinPos.PosWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class CustomerSurcharge {
        
        private string active_StatusField;
        
        private int customer_IDField;
        
        private bool customer_IDFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string last_Access_IPField;
        
        private string last_Client_NameField;
        
        private string last_SourceField;
        
        private System.Nullable<decimal> maximum_CoverageField;
        
        private bool maximum_CoverageFieldSpecified;
        
        private System.Nullable<decimal> maximum_SurchargeField;
        
        private bool maximum_SurchargeFieldSpecified;
        
        private System.Nullable<decimal> minimum_CoverageField;
        
        private bool minimum_CoverageFieldSpecified;
        
        private System.Nullable<decimal> minimum_SurchargeField;
        
        private bool minimum_SurchargeFieldSpecified;
        
        private string pay_TypeField;
        
        private decimal surcharge_AmountField;
        
        private bool surcharge_AmountFieldSpecified;
        
        private int surcharge_IDField;
        
        private bool surcharge_IDFieldSpecified;
        
        private System.Nullable<decimal> surcharge_PercentageField;
        
        private bool surcharge_PercentageFieldSpecified;
        
        private System.Nullable<System.DateTime> update_DateField;
        
        private bool update_DateFieldSpecified;
        
        private string vATField;
        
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
        public System.Nullable<decimal> Maximum_Coverage {
            get {
                return this.maximum_CoverageField;
            }
            set {
                this.maximum_CoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Maximum_CoverageSpecified {
            get {
                return this.maximum_CoverageFieldSpecified;
            }
            set {
                this.maximum_CoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Maximum_Surcharge {
            get {
                return this.maximum_SurchargeField;
            }
            set {
                this.maximum_SurchargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Maximum_SurchargeSpecified {
            get {
                return this.maximum_SurchargeFieldSpecified;
            }
            set {
                this.maximum_SurchargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Minimum_Coverage {
            get {
                return this.minimum_CoverageField;
            }
            set {
                this.minimum_CoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Minimum_CoverageSpecified {
            get {
                return this.minimum_CoverageFieldSpecified;
            }
            set {
                this.minimum_CoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Minimum_Surcharge {
            get {
                return this.minimum_SurchargeField;
            }
            set {
                this.minimum_SurchargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Minimum_SurchargeSpecified {
            get {
                return this.minimum_SurchargeFieldSpecified;
            }
            set {
                this.minimum_SurchargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Pay_Type {
            get {
                return this.pay_TypeField;
            }
            set {
                this.pay_TypeField = value;
            }
        }
        
        /// <remarks/>
        public decimal Surcharge_Amount {
            get {
                return this.surcharge_AmountField;
            }
            set {
                this.surcharge_AmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Surcharge_AmountSpecified {
            get {
                return this.surcharge_AmountFieldSpecified;
            }
            set {
                this.surcharge_AmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Surcharge_ID {
            get {
                return this.surcharge_IDField;
            }
            set {
                this.surcharge_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Surcharge_IDSpecified {
            get {
                return this.surcharge_IDFieldSpecified;
            }
            set {
                this.surcharge_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Surcharge_Percentage {
            get {
                return this.surcharge_PercentageField;
            }
            set {
                this.surcharge_PercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Surcharge_PercentageSpecified {
            get {
                return this.surcharge_PercentageFieldSpecified;
            }
            set {
                this.surcharge_PercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Update_Date {
            get {
                return this.update_DateField;
            }
            set {
                this.update_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Update_DateSpecified {
            get {
                return this.update_DateFieldSpecified;
            }
            set {
                this.update_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class CustomerBranch {
        
        private string active_StatusField;
        
        private string addressField;
        
        private string address2Field;
        
        private System.Nullable<int> area_IDField;
        
        private bool area_IDFieldSpecified;
        
        private string branch_CodeField;
        
        private string branch_EN_NameField;
        
        private string branch_TH_NameField;
        
        private int branch_Type_IDField;
        
        private bool branch_Type_IDFieldSpecified;
        
        private string contact_PersonField;
        
        private System.Nullable<System.DateTime> created_DateField;
        
        private bool created_DateFieldSpecified;
        
        private int customer_IDField;
        
        private bool customer_IDFieldSpecified;
        
        private string default_Sender_FlagField;
        
        private string deleted_ByField;
        
        private System.Nullable<System.DateTime> deleted_DatetimeField;
        
        private bool deleted_DatetimeFieldSpecified;
        
        private string deleted_FlagField;
        
        private string descriptionField;
        
        private System.Nullable<int> district_IDField;
        
        private bool district_IDFieldSpecified;
        
        private string emailField;
        
        private string fax_NoField;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string last_Access_IPField;
        
        private string last_Client_NameField;
        
        private string last_SourceField;
        
        private string mobile_No1Field;
        
        private string mobile_No2Field;
        
        private System.Nullable<System.DateTime> modified_DateField;
        
        private bool modified_DateFieldSpecified;
        
        private string phone_NoField;
        
        private string postcode_IDField;
        
        private System.Nullable<int> province_IDField;
        
        private bool province_IDFieldSpecified;
        
        private int region_IDField;
        
        private bool region_IDFieldSpecified;
        
        private string roadField;
        
        private string soiField;
        
        private System.Nullable<int> subDistrict_IDField;
        
        private bool subDistrict_IDFieldSpecified;
        
        private byte[] timestampField;
        
        private string update_ByField;
        
        private System.Nullable<System.DateTime> update_DateField;
        
        private bool update_DateFieldSpecified;
        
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
        public System.Nullable<int> Area_ID {
            get {
                return this.area_IDField;
            }
            set {
                this.area_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Area_IDSpecified {
            get {
                return this.area_IDFieldSpecified;
            }
            set {
                this.area_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Branch_Code {
            get {
                return this.branch_CodeField;
            }
            set {
                this.branch_CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Branch_EN_Name {
            get {
                return this.branch_EN_NameField;
            }
            set {
                this.branch_EN_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Branch_TH_Name {
            get {
                return this.branch_TH_NameField;
            }
            set {
                this.branch_TH_NameField = value;
            }
        }
        
        /// <remarks/>
        public int Branch_Type_ID {
            get {
                return this.branch_Type_IDField;
            }
            set {
                this.branch_Type_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Branch_Type_IDSpecified {
            get {
                return this.branch_Type_IDFieldSpecified;
            }
            set {
                this.branch_Type_IDFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Default_Sender_Flag {
            get {
                return this.default_Sender_FlagField;
            }
            set {
                this.default_Sender_FlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Deleted_By {
            get {
                return this.deleted_ByField;
            }
            set {
                this.deleted_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Deleted_Datetime {
            get {
                return this.deleted_DatetimeField;
            }
            set {
                this.deleted_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Deleted_DatetimeSpecified {
            get {
                return this.deleted_DatetimeFieldSpecified;
            }
            set {
                this.deleted_DatetimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Deleted_Flag {
            get {
                return this.deleted_FlagField;
            }
            set {
                this.deleted_FlagField = value;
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
        public System.Nullable<int> District_ID {
            get {
                return this.district_IDField;
            }
            set {
                this.district_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool District_IDSpecified {
            get {
                return this.district_IDFieldSpecified;
            }
            set {
                this.district_IDFieldSpecified = value;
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
        public string Postcode_ID {
            get {
                return this.postcode_IDField;
            }
            set {
                this.postcode_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Province_ID {
            get {
                return this.province_IDField;
            }
            set {
                this.province_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Province_IDSpecified {
            get {
                return this.province_IDFieldSpecified;
            }
            set {
                this.province_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Region_ID {
            get {
                return this.region_IDField;
            }
            set {
                this.region_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Region_IDSpecified {
            get {
                return this.region_IDFieldSpecified;
            }
            set {
                this.region_IDFieldSpecified = value;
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
        public System.Nullable<int> SubDistrict_ID {
            get {
                return this.subDistrict_IDField;
            }
            set {
                this.subDistrict_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubDistrict_IDSpecified {
            get {
                return this.subDistrict_IDFieldSpecified;
            }
            set {
                this.subDistrict_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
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
        public System.Nullable<System.DateTime> Update_Date {
            get {
                return this.update_DateField;
            }
            set {
                this.update_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Update_DateSpecified {
            get {
                return this.update_DateFieldSpecified;
            }
            set {
                this.update_DateFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class CustomerBoxBaseRate {
        
        private int dest_Area_Type_IDField;
        
        private bool dest_Area_Type_IDFieldSpecified;
        
        private System.DateTime effective_DatetimeField;
        
        private bool effective_DatetimeFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<decimal> increment_PriceField;
        
        private bool increment_PriceFieldSpecified;
        
        private int origin_Area_Type_IDField;
        
        private bool origin_Area_Type_IDFieldSpecified;
        
        private int package_Types_IDField;
        
        private bool package_Types_IDFieldSpecified;
        
        private decimal priceField;
        
        private bool priceFieldSpecified;
        
        private int service_IDField;
        
        private bool service_IDFieldSpecified;
        
        private System.Nullable<System.DateTime> update_DateField;
        
        private bool update_DateFieldSpecified;
        
        /// <remarks/>
        public int Dest_Area_Type_ID {
            get {
                return this.dest_Area_Type_IDField;
            }
            set {
                this.dest_Area_Type_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Dest_Area_Type_IDSpecified {
            get {
                return this.dest_Area_Type_IDFieldSpecified;
            }
            set {
                this.dest_Area_Type_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Effective_Datetime {
            get {
                return this.effective_DatetimeField;
            }
            set {
                this.effective_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Effective_DatetimeSpecified {
            get {
                return this.effective_DatetimeFieldSpecified;
            }
            set {
                this.effective_DatetimeFieldSpecified = value;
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
        public System.Nullable<decimal> Increment_Price {
            get {
                return this.increment_PriceField;
            }
            set {
                this.increment_PriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Increment_PriceSpecified {
            get {
                return this.increment_PriceFieldSpecified;
            }
            set {
                this.increment_PriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Origin_Area_Type_ID {
            get {
                return this.origin_Area_Type_IDField;
            }
            set {
                this.origin_Area_Type_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Origin_Area_Type_IDSpecified {
            get {
                return this.origin_Area_Type_IDFieldSpecified;
            }
            set {
                this.origin_Area_Type_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Package_Types_ID {
            get {
                return this.package_Types_IDField;
            }
            set {
                this.package_Types_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_Types_IDSpecified {
            get {
                return this.package_Types_IDFieldSpecified;
            }
            set {
                this.package_Types_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Service_ID {
            get {
                return this.service_IDField;
            }
            set {
                this.service_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Service_IDSpecified {
            get {
                return this.service_IDFieldSpecified;
            }
            set {
                this.service_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Update_Date {
            get {
                return this.update_DateField;
            }
            set {
                this.update_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Update_DateSpecified {
            get {
                return this.update_DateFieldSpecified;
            }
            set {
                this.update_DateFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class CustomerBaseRate {
        
        private int dest_Area_Type_IDField;
        
        private bool dest_Area_Type_IDFieldSpecified;
        
        private System.DateTime effective_DatetimeField;
        
        private bool effective_DatetimeFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<decimal> increment_PriceField;
        
        private bool increment_PriceFieldSpecified;
        
        private string last_Access_IPField;
        
        private string last_Client_NameField;
        
        private string last_SourceField;
        
        private int origin_Area_Type_IDField;
        
        private bool origin_Area_Type_IDFieldSpecified;
        
        private decimal priceField;
        
        private bool priceFieldSpecified;
        
        private int service_IDField;
        
        private bool service_IDFieldSpecified;

        private string sizeField;
        
        private System.Nullable<System.DateTime> update_DateField;
        
        private bool update_DateFieldSpecified;
        
        private decimal weight_Kg_EndField;
        
        private bool weight_Kg_EndFieldSpecified;
        
        private decimal weight_Kg_StartField;
        
        private bool weight_Kg_StartFieldSpecified;
        
        /// <remarks/>
        public int Dest_Area_Type_ID {
            get {
                return this.dest_Area_Type_IDField;
            }
            set {
                this.dest_Area_Type_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Dest_Area_Type_IDSpecified {
            get {
                return this.dest_Area_Type_IDFieldSpecified;
            }
            set {
                this.dest_Area_Type_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Effective_Datetime {
            get {
                return this.effective_DatetimeField;
            }
            set {
                this.effective_DatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Effective_DatetimeSpecified {
            get {
                return this.effective_DatetimeFieldSpecified;
            }
            set {
                this.effective_DatetimeFieldSpecified = value;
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
        public System.Nullable<decimal> Increment_Price {
            get {
                return this.increment_PriceField;
            }
            set {
                this.increment_PriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Increment_PriceSpecified {
            get {
                return this.increment_PriceFieldSpecified;
            }
            set {
                this.increment_PriceFieldSpecified = value;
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
        public int Origin_Area_Type_ID {
            get {
                return this.origin_Area_Type_IDField;
            }
            set {
                this.origin_Area_Type_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Origin_Area_Type_IDSpecified {
            get {
                return this.origin_Area_Type_IDFieldSpecified;
            }
            set {
                this.origin_Area_Type_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Service_ID {
            get {
                return this.service_IDField;
            }
            set {
                this.service_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Service_IDSpecified {
            get {
                return this.service_IDFieldSpecified;
            }
            set {
                this.service_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Update_Date {
            get {
                return this.update_DateField;
            }
            set {
                this.update_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Update_DateSpecified {
            get {
                return this.update_DateFieldSpecified;
            }
            set {
                this.update_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Weight_Kg_End {
            get {
                return this.weight_Kg_EndField;
            }
            set {
                this.weight_Kg_EndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Weight_Kg_EndSpecified {
            get {
                return this.weight_Kg_EndFieldSpecified;
            }
            set {
                this.weight_Kg_EndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Weight_Kg_Start {
            get {
                return this.weight_Kg_StartField;
            }
            set {
                this.weight_Kg_StartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Weight_Kg_StartSpecified {
            get {
                return this.weight_Kg_StartFieldSpecified;
            }
            set {
                this.weight_Kg_StartFieldSpecified = value;
            }
        }
    }
}
