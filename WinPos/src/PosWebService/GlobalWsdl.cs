using System;
using System.Xml.Serialization;

namespace WinPos.PosWebService
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class CustomerAreaType {
    
    private string active_StatusField;
    
    private int area_Type_IDField;
    
    private bool area_Type_IDFieldSpecified;
    
    private int customer_IDField;
    
    private bool customer_IDFieldSpecified;
    
    private System.Nullable<System.DateTime> effective_DateField;
    
    private bool effective_DateFieldSpecified;
    
    private int idField;
    
    private bool idFieldSpecified;
    
    private string last_Access_IPField;
    
    private string last_Client_NameField;
    
    private string last_SourceField;
    
    private string postcode_IDField;
    
    private System.Nullable<System.DateTime> update_DateField;
    
    private bool update_DateFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Active_Status {
        get {
            return this.active_StatusField;
        }
        set {
            this.active_StatusField = value;
        }
    }
    
    public int Area_Type_ID {
        get {
            return this.area_Type_IDField;
        }
        set {
            this.area_Type_IDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Area_Type_IDSpecified {
        get {
            return this.area_Type_IDFieldSpecified;
        }
        set {
            this.area_Type_IDFieldSpecified = value;
        }
    }
    
    public int Customer_ID {
        get {
            return this.customer_IDField;
        }
        set {
            this.customer_IDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Customer_IDSpecified {
        get {
            return this.customer_IDFieldSpecified;
        }
        set {
            this.customer_IDFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> Effective_Date {
        get {
            return this.effective_DateField;
        }
        set {
            this.effective_DateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Effective_DateSpecified {
        get {
            return this.effective_DateFieldSpecified;
        }
        set {
            this.effective_DateFieldSpecified = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Last_Access_IP {
        get {
            return this.last_Access_IPField;
        }
        set {
            this.last_Access_IPField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Last_Client_Name {
        get {
            return this.last_Client_NameField;
        }
        set {
            this.last_Client_NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Last_Source {
        get {
            return this.last_SourceField;
        }
        set {
            this.last_SourceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Postcode_ID {
        get {
            return this.postcode_IDField;
        }
        set {
            this.postcode_IDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> Update_Date {
        get {
            return this.update_DateField;
        }
        set {
            this.update_DateField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class SystemAreaType {
    
    private string active_StatusField;
    
    private string area_Type_CodeField;
    
    private string area_Type_EN_NameField;
    
    private string area_Type_TH_NameField;
    
    private int idField;
    
    private bool idFieldSpecified;
    
    private System.Nullable<System.DateTime> update_DateField;
    
    private bool update_DateFieldSpecified;
    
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
    public string Area_Type_Code {
        get {
            return this.area_Type_CodeField;
        }
        set {
            this.area_Type_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Area_Type_EN_Name {
        get {
            return this.area_Type_EN_NameField;
        }
        set {
            this.area_Type_EN_NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Area_Type_TH_Name {
        get {
            return this.area_Type_TH_NameField;
        }
        set {
            this.area_Type_TH_NameField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> Update_Date {
        get {
            return this.update_DateField;
        }
        set {
            this.update_DateField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class MasterSurcharge {
    
    private string active_StatusField;
    
    private int idField;
    
    private bool idFieldSpecified;
    
    private System.Nullable<int> orderField;
    
    private bool orderFieldSpecified;
    
    private string reference_CodeField;
    
    private string standardField;
    
    private decimal surcharge_AmountField;
    
    private bool surcharge_AmountFieldSpecified;
    
    private string surcharge_CodeField;
    
    private string surcharge_EN_NameField;
    
    private string surcharge_TH_NameField;
    
    private int surcharge_TypeField;
    
    private bool surcharge_TypeFieldSpecified;
    
    private System.Nullable<System.DateTime> update_DateField;
    
    private bool update_DateFieldSpecified;
    
    private string vATField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Active_Status {
        get {
            return this.active_StatusField;
        }
        set {
            this.active_StatusField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> Order {
        get {
            return this.orderField;
        }
        set {
            this.orderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OrderSpecified {
        get {
            return this.orderFieldSpecified;
        }
        set {
            this.orderFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Reference_Code {
        get {
            return this.reference_CodeField;
        }
        set {
            this.reference_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Standard {
        get {
            return this.standardField;
        }
        set {
            this.standardField = value;
        }
    }
    
    public decimal Surcharge_Amount {
        get {
            return this.surcharge_AmountField;
        }
        set {
            this.surcharge_AmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Surcharge_AmountSpecified {
        get {
            return this.surcharge_AmountFieldSpecified;
        }
        set {
            this.surcharge_AmountFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Surcharge_Code {
        get {
            return this.surcharge_CodeField;
        }
        set {
            this.surcharge_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Surcharge_EN_Name {
        get {
            return this.surcharge_EN_NameField;
        }
        set {
            this.surcharge_EN_NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Surcharge_TH_Name {
        get {
            return this.surcharge_TH_NameField;
        }
        set {
            this.surcharge_TH_NameField = value;
        }
    }
    
    public int Surcharge_Type {
        get {
            return this.surcharge_TypeField;
        }
        set {
            this.surcharge_TypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Surcharge_TypeSpecified {
        get {
            return this.surcharge_TypeFieldSpecified;
        }
        set {
            this.surcharge_TypeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> Update_Date {
        get {
            return this.update_DateField;
        }
        set {
            this.update_DateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Update_DateSpecified {
        get {
            return this.update_DateFieldSpecified;
        }
        set {
            this.update_DateFieldSpecified = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class ConsignmentServiceData {
    
    private string consignment_NoField;
    
    private string dest_PostcodeField;
    
    private string location_CodeField;
    
    private string service_CodeField;
    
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
    public string Dest_Postcode {
        get {
            return this.dest_PostcodeField;
        }
        set {
            this.dest_PostcodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Location_Code {
        get {
            return this.location_CodeField;
        }
        set {
            this.location_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Service_Code {
        get {
            return this.service_CodeField;
        }
        set {
            this.service_CodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class MasterOperationAreaData {
    
    private string active_StatusField;
    
    private string areaField;
    
    private string created_ByField;
    
    private System.Nullable<System.DateTime> created_DateField;
    
    private bool created_DateFieldSpecified;
    
    private string cut_Off_TimeField;
    
    private string dcField;
    
    private string districtField;

    private string district_CodeField;

    private string eSA_SectorField;
    
    private string lhField;
    
    private string modified_ByField;
    
    private System.Nullable<System.DateTime> modified_DateField;
    
    private bool modified_DateFieldSpecified;
    
    private string operation_Area_CodeField;
    
    private string postcodeField;
    
    private string provinceField;
    
    private System.Nullable<int> reference_IDField;
    
    private bool reference_IDFieldSpecified;
    
    private string regionField;
    
    private string routeField;

    private string subDistrictField;

    private string subDistrict_CodeField;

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
    public string Area {
        get {
            return this.areaField;
        }
        set {
            this.areaField = value;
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
    public string Cut_Off_Time {
        get {
            return this.cut_Off_TimeField;
        }
        set {
            this.cut_Off_TimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DC {
        get {
            return this.dcField;
        }
        set {
            this.dcField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string District {
        get {
            return this.districtField;
        }
        set {
            this.districtField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string District_Code
    {
        get
        {
            return this.district_CodeField;
        }
        set
        {
            this.district_CodeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string ESA_Sector {
        get {
            return this.eSA_SectorField;
        }
        set {
            this.eSA_SectorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string LH {
        get {
            return this.lhField;
        }
        set {
            this.lhField = value;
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
    public string Operation_Area_Code {
        get {
            return this.operation_Area_CodeField;
        }
        set {
            this.operation_Area_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Postcode {
        get {
            return this.postcodeField;
        }
        set {
            this.postcodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Province {
        get {
            return this.provinceField;
        }
        set {
            this.provinceField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Region {
        get {
            return this.regionField;
        }
        set {
            this.regionField = value;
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

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string SubDistrict
    {
        get
        {
            return this.subDistrictField;
        }
        set
        {
            this.subDistrictField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string SubDistrict_Code
    {
        get
        {
            return this.subDistrict_CodeField;
        }
        set
        {
            this.subDistrict_CodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class MasterRouteData {
    
    private string active_StatusField;
    
    private string created_ByField;
    
    private System.Nullable<System.DateTime> created_DateField;
    
    private bool created_DateFieldSpecified;
    
    private System.Nullable<System.DateTime> departureTimeField;
    
    private bool departureTimeFieldSpecified;
    
    private string destination_DCField;
    
    private string driverField;
    
    private string line_Haul_CodeField;
    
    private System.Nullable<decimal> line_Haul_CostField;
    
    private bool line_Haul_CostFieldSpecified;
    
    private string modified_ByField;
    
    private System.Nullable<System.DateTime> modified_DateField;
    
    private bool modified_DateFieldSpecified;
    
    private string origin_DCField;
    
    private System.Nullable<int> reference_IDField;
    
    private bool reference_IDFieldSpecified;
    
    private string route_CodeField;
    
    private string route_DescField;
    
    private string route_TypeField;
    
    private string vehicleField;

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
    public System.Nullable<System.DateTime> DepartureTime {
        get {
            return this.departureTimeField;
        }
        set {
            this.departureTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DepartureTimeSpecified {
        get {
            return this.departureTimeFieldSpecified;
        }
        set {
            this.departureTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Destination_DC {
        get {
            return this.destination_DCField;
        }
        set {
            this.destination_DCField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Driver {
        get {
            return this.driverField;
        }
        set {
            this.driverField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Line_Haul_Code {
        get {
            return this.line_Haul_CodeField;
        }
        set {
            this.line_Haul_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> Line_Haul_Cost {
        get {
            return this.line_Haul_CostField;
        }
        set {
            this.line_Haul_CostField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Line_Haul_CostSpecified {
        get {
            return this.line_Haul_CostFieldSpecified;
        }
        set {
            this.line_Haul_CostFieldSpecified = value;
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
    public string Origin_DC {
        get {
            return this.origin_DCField;
        }
        set {
            this.origin_DCField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Route_Code {
        get {
            return this.route_CodeField;
        }
        set {
            this.route_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Route_Desc {
        get {
            return this.route_DescField;
        }
        set {
            this.route_DescField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Route_Type {
        get {
            return this.route_TypeField;
        }
        set {
            this.route_TypeField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class MasterDCData {
    
    private string active_StatusField;
    
    private string area_CodeField;
    
    private string created_ByField;
    
    private System.Nullable<System.DateTime> created_DateField;
    
    private bool created_DateFieldSpecified;
    
    private string dC_CodeField;
    
    private string dC_EN_NameField;
    
    private string dC_TH_NameField;
    
    private string dC_TypeField;
    
    private string emailField;
    
    private string gEO_LocationField;
    
    private string modified_ByField;
    
    private System.Nullable<System.DateTime> modified_DateField;
    
    private bool modified_DateFieldSpecified;
    
    private System.Nullable<int> reference_IDField;
    
    private bool reference_IDFieldSpecified;
    
    private string region_CodeField;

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
    public string Area_Code {
        get {
            return this.area_CodeField;
        }
        set {
            this.area_CodeField = value;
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
    public string DC_Code {
        get {
            return this.dC_CodeField;
        }
        set {
            this.dC_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DC_EN_Name {
        get {
            return this.dC_EN_NameField;
        }
        set {
            this.dC_EN_NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DC_TH_Name {
        get {
            return this.dC_TH_NameField;
        }
        set {
            this.dC_TH_NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DC_Type {
        get {
            return this.dC_TypeField;
        }
        set {
            this.dC_TypeField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string GEO_Location {
        get {
            return this.gEO_LocationField;
        }
        set {
            this.gEO_LocationField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Region_Code {
        get {
            return this.region_CodeField;
        }
        set {
            this.region_CodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
public class MasterSubDistrictData {
    
    private string active_StatusField;
    
    private string created_ByField;
    
    private System.Nullable<System.DateTime> created_DateField;
    
    private bool created_DateFieldSpecified;
    
    private string district_CodeField;
    
    private string modified_ByField;
    
    private System.Nullable<System.DateTime> modified_DateField;
    
    private bool modified_DateFieldSpecified;
    
    private System.Nullable<int> reference_IDField;
    
    private bool reference_IDFieldSpecified;
    
    private string subDistrict_CodeField;
    
    private string subDistrict_EN_DescField;
    
    private string subDistrict_TH_DescField;
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string SubDistrict_Code {
        get {
            return this.subDistrict_CodeField;
        }
        set {
            this.subDistrict_CodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string SubDistrict_EN_Desc {
        get {
            return this.subDistrict_EN_DescField;
        }
        set {
            this.subDistrict_EN_DescField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string SubDistrict_TH_Desc {
        get {
            return this.subDistrict_TH_DescField;
        }
        set {
            this.subDistrict_TH_DescField = value;
        }
    }
}
}
