namespace WinPos.PosWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class CustomerProfile {
        private string active_StatusField;

        private string addressField;

        private string address2Field;

        private string apply_Dim_WeightField;

        private string apply_ESA_Surcharge_DeliveryField;

        private string apply_ESA_Surcharge_PickupField;

        private System.Nullable<int> area_IDField;

        private bool area_IDFieldSpecified;

        private string auto_MDEField;

        private System.Nullable<int> bank_Type_IDField;

        private bool bank_Type_IDFieldSpecified;

        private string branch_NameField;

        private System.Nullable<int> business_Type_IDField;

        private bool business_Type_IDFieldSpecified;

        private System.Nullable<int> cRM_Group_IDField;

        private bool cRM_Group_IDFieldSpecified;

        private string calculate_By_Box_Base_RateField;

        private string calculated_ByField;

        private string consignment_Per_MonthField;

        private string contact_PersonField;

        private string customer_CodeField;

        private string customer_EN_NameField;

        private System.Nullable<int> customer_Group_IDField;

        private bool customer_Group_IDFieldSpecified;

        private string customer_Ref6Field;

        private string customer_Ref7Field;

        private string customer_Reference_CodeField;

        private string customer_STD_Pkg_FlagField;

        private string customer_STD_Wt_FlagField;

        private string customer_TH_NameField;

        private System.Nullable<int> customer_Type_IDField;

        private bool customer_Type_IDFieldSpecified;

        private string default_Recipient_FlagField;

        private System.Nullable<decimal> density_FactorField;

        private bool density_FactorFieldSpecified;

        private string descriptionField;

        private string dim_By_TotalField;

        private System.Nullable<int> district_IDField;

        private bool district_IDFieldSpecified;

        private string emailField;

        private string email_NotificationField;

        private System.Nullable<int> enterprise_IDField;

        private bool enterprise_IDFieldSpecified;

        private string fax_NoField;

        private System.Nullable<System.DateTime> first_Ship_DateField;

        private bool first_Ship_DateFieldSpecified;

        private string flag_ERPField;

        private System.Nullable<int> generate_Invoice_Type_IDField;

        private bool generate_Invoice_Type_IDFieldSpecified;

        private string hC_Invoice_RequiredField;

        private int idField;

        private bool idFieldSpecified;

        private System.Nullable<int> industrial_IDField;

        private bool industrial_IDFieldSpecified;

        private System.Nullable<int> invoice_Return_DaysField;

        private bool invoice_Return_DaysFieldSpecified;

        private string last_Access_IPField;

        private string last_Client_NameField;

        private string last_SourceField;

        private string mBGField;

        private System.Nullable<decimal> max_WeightField;

        private bool max_WeightFieldSpecified;

        private System.Nullable<int> min_BoxField;

        private bool min_BoxFieldSpecified;

        private string mobile_No1Field;

        private string mobile_No2Field;

        private System.Nullable<System.DateTime> next_Bill_Placement_DateField;

        private bool next_Bill_Placement_DateFieldSpecified;

        private string pOD_Slip_RequiredField;

        private System.Nullable<int> package_Calculate_Type_IDField;

        private bool package_Calculate_Type_IDFieldSpecified;

        private string payee_NameField;

        private string payment_Request_ToField;

        private System.Nullable<int> payment_Type_IDField;

        private bool payment_Type_IDFieldSpecified;

        private string phone_NoField;

        private string postcode_IDField;

        private System.Nullable<int> province_IDField;

        private bool province_IDFieldSpecified;

        private System.Nullable<int> region_IDField;

        private bool region_IDFieldSpecified;

        private System.Nullable<int> remittance_Type_IDField;

        private bool remittance_Type_IDFieldSpecified;

        private string roadField;

        private System.Nullable<int> rounding_Method_IDField;

        private bool rounding_Method_IDFieldSpecified;

        private System.Nullable<int> rounding_Surcharge_IDField;

        private bool rounding_Surcharge_IDFieldSpecified;

        private System.Nullable<int> salesman_IDField;

        private bool salesman_IDFieldSpecified;

        private string soiField;

        private string specific_Estimate_TimeField;

        private System.Nullable<int> subDistrict_IDField;

        private bool subDistrict_IDFieldSpecified;

        private string tax_IDField;

        private string update_ByField;

        private System.Nullable<System.DateTime> update_DateField;

        private bool update_DateFieldSpecified;

        private string urgent_Recovery_GroupField;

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
        public string Apply_Dim_Weight {
            get {
                return this.apply_Dim_WeightField;
            }
            set {
                this.apply_Dim_WeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Apply_ESA_Surcharge_Delivery {
            get {
                return this.apply_ESA_Surcharge_DeliveryField;
            }
            set {
                this.apply_ESA_Surcharge_DeliveryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Apply_ESA_Surcharge_Pickup {
            get {
                return this.apply_ESA_Surcharge_PickupField;
            }
            set {
                this.apply_ESA_Surcharge_PickupField = value;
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
        public string Auto_MDE {
            get {
                return this.auto_MDEField;
            }
            set {
                this.auto_MDEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Bank_Type_ID {
            get {
                return this.bank_Type_IDField;
            }
            set {
                this.bank_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bank_Type_IDSpecified {
            get {
                return this.bank_Type_IDFieldSpecified;
            }
            set {
                this.bank_Type_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Branch_Name {
            get {
                return this.branch_NameField;
            }
            set {
                this.branch_NameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Business_Type_ID {
            get {
                return this.business_Type_IDField;
            }
            set {
                this.business_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Business_Type_IDSpecified {
            get {
                return this.business_Type_IDFieldSpecified;
            }
            set {
                this.business_Type_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CRM_Group_ID {
            get {
                return this.cRM_Group_IDField;
            }
            set {
                this.cRM_Group_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CRM_Group_IDSpecified {
            get {
                return this.cRM_Group_IDFieldSpecified;
            }
            set {
                this.cRM_Group_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Calculate_By_Box_Base_Rate {
            get {
                return this.calculate_By_Box_Base_RateField;
            }
            set {
                this.calculate_By_Box_Base_RateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Calculated_By {
            get {
                return this.calculated_ByField;
            }
            set {
                this.calculated_ByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Consignment_Per_Month {
            get {
                return this.consignment_Per_MonthField;
            }
            set {
                this.consignment_Per_MonthField = value;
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
        public string Customer_EN_Name {
            get {
                return this.customer_EN_NameField;
            }
            set {
                this.customer_EN_NameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Customer_Group_ID {
            get {
                return this.customer_Group_IDField;
            }
            set {
                this.customer_Group_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Customer_Group_IDSpecified {
            get {
                return this.customer_Group_IDFieldSpecified;
            }
            set {
                this.customer_Group_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Ref6 {
            get {
                return this.customer_Ref6Field;
            }
            set {
                this.customer_Ref6Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Ref7 {
            get {
                return this.customer_Ref7Field;
            }
            set {
                this.customer_Ref7Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_Reference_Code {
            get {
                return this.customer_Reference_CodeField;
            }
            set {
                this.customer_Reference_CodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_STD_Pkg_Flag {
            get {
                return this.customer_STD_Pkg_FlagField;
            }
            set {
                this.customer_STD_Pkg_FlagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_STD_Wt_Flag {
            get {
                return this.customer_STD_Wt_FlagField;
            }
            set {
                this.customer_STD_Wt_FlagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Customer_TH_Name {
            get {
                return this.customer_TH_NameField;
            }
            set {
                this.customer_TH_NameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Customer_Type_ID {
            get {
                return this.customer_Type_IDField;
            }
            set {
                this.customer_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Customer_Type_IDSpecified {
            get {
                return this.customer_Type_IDFieldSpecified;
            }
            set {
                this.customer_Type_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Default_Recipient_Flag {
            get {
                return this.default_Recipient_FlagField;
            }
            set {
                this.default_Recipient_FlagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Density_Factor {
            get {
                return this.density_FactorField;
            }
            set {
                this.density_FactorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Density_FactorSpecified {
            get {
                return this.density_FactorFieldSpecified;
            }
            set {
                this.density_FactorFieldSpecified = value;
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
        public string Dim_By_Total {
            get {
                return this.dim_By_TotalField;
            }
            set {
                this.dim_By_TotalField = value;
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
        public string Email_Notification {
            get {
                return this.email_NotificationField;
            }
            set {
                this.email_NotificationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Enterprise_ID {
            get {
                return this.enterprise_IDField;
            }
            set {
                this.enterprise_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Enterprise_IDSpecified {
            get {
                return this.enterprise_IDFieldSpecified;
            }
            set {
                this.enterprise_IDFieldSpecified = value;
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
        public System.Nullable<System.DateTime> First_Ship_Date {
            get {
                return this.first_Ship_DateField;
            }
            set {
                this.first_Ship_DateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_Ship_DateSpecified {
            get {
                return this.first_Ship_DateFieldSpecified;
            }
            set {
                this.first_Ship_DateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Flag_ERP {
            get {
                return this.flag_ERPField;
            }
            set {
                this.flag_ERPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Generate_Invoice_Type_ID {
            get {
                return this.generate_Invoice_Type_IDField;
            }
            set {
                this.generate_Invoice_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Generate_Invoice_Type_IDSpecified {
            get {
                return this.generate_Invoice_Type_IDFieldSpecified;
            }
            set {
                this.generate_Invoice_Type_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HC_Invoice_Required {
            get {
                return this.hC_Invoice_RequiredField;
            }
            set {
                this.hC_Invoice_RequiredField = value;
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
        public System.Nullable<int> Industrial_ID {
            get {
                return this.industrial_IDField;
            }
            set {
                this.industrial_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Industrial_IDSpecified {
            get {
                return this.industrial_IDFieldSpecified;
            }
            set {
                this.industrial_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Invoice_Return_Days {
            get {
                return this.invoice_Return_DaysField;
            }
            set {
                this.invoice_Return_DaysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Invoice_Return_DaysSpecified {
            get {
                return this.invoice_Return_DaysFieldSpecified;
            }
            set {
                this.invoice_Return_DaysFieldSpecified = value;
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
        public string MBG {
            get {
                return this.mBGField;
            }
            set {
                this.mBGField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Max_Weight {
            get {
                return this.max_WeightField;
            }
            set {
                this.max_WeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Max_WeightSpecified {
            get {
                return this.max_WeightFieldSpecified;
            }
            set {
                this.max_WeightFieldSpecified = value;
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
        public System.Nullable<System.DateTime> Next_Bill_Placement_Date {
            get {
                return this.next_Bill_Placement_DateField;
            }
            set {
                this.next_Bill_Placement_DateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Next_Bill_Placement_DateSpecified {
            get {
                return this.next_Bill_Placement_DateFieldSpecified;
            }
            set {
                this.next_Bill_Placement_DateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string POD_Slip_Required {
            get {
                return this.pOD_Slip_RequiredField;
            }
            set {
                this.pOD_Slip_RequiredField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Package_Calculate_Type_ID {
            get {
                return this.package_Calculate_Type_IDField;
            }
            set {
                this.package_Calculate_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Package_Calculate_Type_IDSpecified {
            get {
                return this.package_Calculate_Type_IDFieldSpecified;
            }
            set {
                this.package_Calculate_Type_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Payee_Name {
            get {
                return this.payee_NameField;
            }
            set {
                this.payee_NameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Payment_Request_To {
            get {
                return this.payment_Request_ToField;
            }
            set {
                this.payment_Request_ToField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Payment_Type_ID {
            get {
                return this.payment_Type_IDField;
            }
            set {
                this.payment_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Payment_Type_IDSpecified {
            get {
                return this.payment_Type_IDFieldSpecified;
            }
            set {
                this.payment_Type_IDFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Region_ID {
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
        public System.Nullable<int> Remittance_Type_ID {
            get {
                return this.remittance_Type_IDField;
            }
            set {
                this.remittance_Type_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Remittance_Type_IDSpecified {
            get {
                return this.remittance_Type_IDFieldSpecified;
            }
            set {
                this.remittance_Type_IDFieldSpecified = value;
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
        public System.Nullable<int> Rounding_Method_ID {
            get {
                return this.rounding_Method_IDField;
            }
            set {
                this.rounding_Method_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rounding_Method_IDSpecified {
            get {
                return this.rounding_Method_IDFieldSpecified;
            }
            set {
                this.rounding_Method_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Rounding_Surcharge_ID {
            get {
                return this.rounding_Surcharge_IDField;
            }
            set {
                this.rounding_Surcharge_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rounding_Surcharge_IDSpecified {
            get {
                return this.rounding_Surcharge_IDFieldSpecified;
            }
            set {
                this.rounding_Surcharge_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Salesman_ID {
            get {
                return this.salesman_IDField;
            }
            set {
                this.salesman_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Salesman_IDSpecified {
            get {
                return this.salesman_IDFieldSpecified;
            }
            set {
                this.salesman_IDFieldSpecified = value;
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
        public string Specific_Estimate_Time {
            get {
                return this.specific_Estimate_TimeField;
            }
            set {
                this.specific_Estimate_TimeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tax_ID {
            get {
                return this.tax_IDField;
            }
            set {
                this.tax_IDField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Urgent_Recovery_Group {
            get {
                return this.urgent_Recovery_GroupField;
            }
            set {
                this.urgent_Recovery_GroupField = value;
            }
        }
    }
}
