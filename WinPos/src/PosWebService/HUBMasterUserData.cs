using System;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace WinPos.PosWebService
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public class HUBMasterUserData
    {

        private string active_StatusField;

        private string created_ByField;

        private System.Nullable<System.DateTime> created_DateField;

        private bool created_DateFieldSpecified;

        private string departmentField;

        private string emailField;

        private string employee_NoField;

        private System.Nullable<System.DateTime> end_DateField;

        private bool end_DateFieldSpecified;

        private string first_EN_NameField;

        private string first_TH_NameField;

        private string force_Change_PWDField;

        private HUBMasterUserRole[] hUBUserRoleListField;

        private string last_EN_NameField;

        private string last_TH_NameField;

        private System.Nullable<System.DateTime> last_Update_DateField;

        private bool last_Update_DateFieldSpecified;

        private string locationField;

        private string lockedField;

        private string login_NameField;

        private string login_PasswordField;

        private string login_StatusField;

        private string mobile_NoField;

        private string modified_ByField;

        private System.Nullable<System.DateTime> modified_DateField;

        private bool modified_DateFieldSpecified;

        private string multi_LoginField;

        private System.Nullable<int> password_AttemptField;

        private bool password_AttemptFieldSpecified;

        private string phone_NoField;

        private string positionField;

        private int ref_IDField;

        private bool ref_IDFieldSpecified;

        private string remarkField;


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Active_Status
        {
            get
            {
                return this.active_StatusField;
            }
            set
            {
                this.active_StatusField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Created_By
        {
            get
            {
                return this.created_ByField;
            }
            set
            {
                this.created_ByField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Created_Date
        {
            get
            {
                return this.created_DateField;
            }
            set
            {
                this.created_DateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Created_DateSpecified
        {
            get
            {
                return this.created_DateFieldSpecified;
            }
            set
            {
                this.created_DateFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Department
        {
            get
            {
                return this.departmentField;
            }
            set
            {
                this.departmentField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Employee_No
        {
            get
            {
                return this.employee_NoField;
            }
            set
            {
                this.employee_NoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> End_Date
        {
            get
            {
                return this.end_DateField;
            }
            set
            {
                this.end_DateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool End_DateSpecified
        {
            get
            {
                return this.end_DateFieldSpecified;
            }
            set
            {
                this.end_DateFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string First_EN_Name
        {
            get
            {
                return this.first_EN_NameField;
            }
            set
            {
                this.first_EN_NameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string First_TH_Name
        {
            get
            {
                return this.first_TH_NameField;
            }
            set
            {
                this.first_TH_NameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Force_Change_PWD
        {
            get
            {
                return this.force_Change_PWDField;
            }
            set
            {
                this.force_Change_PWDField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public HUBMasterUserRole[] HUBUserRoleList
        {
            get
            {
                return this.hUBUserRoleListField;
            }
            set
            {
                this.hUBUserRoleListField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Last_EN_Name
        {
            get
            {
                return this.last_EN_NameField;
            }
            set
            {
                this.last_EN_NameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Last_TH_Name
        {
            get
            {
                return this.last_TH_NameField;
            }
            set
            {
                this.last_TH_NameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Last_Update_Date
        {
            get
            {
                return this.last_Update_DateField;
            }
            set
            {
                this.last_Update_DateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_Update_DateSpecified
        {
            get
            {
                return this.last_Update_DateFieldSpecified;
            }
            set
            {
                this.last_Update_DateFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Locked
        {
            get
            {
                return this.lockedField;
            }
            set
            {
                this.lockedField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Login_Name
        {
            get
            {
                return this.login_NameField;
            }
            set
            {
                this.login_NameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Login_Password
        {
            get
            {
                return this.login_PasswordField;
            }
            set
            {
                this.login_PasswordField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Login_Status
        {
            get
            {
                return this.login_StatusField;
            }
            set
            {
                this.login_StatusField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mobile_No
        {
            get
            {
                return this.mobile_NoField;
            }
            set
            {
                this.mobile_NoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Modified_By
        {
            get
            {
                return this.modified_ByField;
            }
            set
            {
                this.modified_ByField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Modified_Date
        {
            get
            {
                return this.modified_DateField;
            }
            set
            {
                this.modified_DateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Modified_DateSpecified
        {
            get
            {
                return this.modified_DateFieldSpecified;
            }
            set
            {
                this.modified_DateFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Multi_Login
        {
            get
            {
                return this.multi_LoginField;
            }
            set
            {
                this.multi_LoginField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Password_Attempt
        {
            get
            {
                return this.password_AttemptField;
            }
            set
            {
                this.password_AttemptField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Password_AttemptSpecified
        {
            get
            {
                return this.password_AttemptFieldSpecified;
            }
            set
            {
                this.password_AttemptFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Phone_No
        {
            get
            {
                return this.phone_NoField;
            }
            set
            {
                this.phone_NoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }


        public int Ref_ID
        {
            get
            {
                return this.ref_IDField;
            }
            set
            {
                this.ref_IDField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_IDSpecified
        {
            get
            {
                return this.ref_IDFieldSpecified;
            }
            set
            {
                this.ref_IDFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Remark
        {
            get
            {
                return this.remarkField;
            }
            set
            {
                this.remarkField = value;
            }
        }
    }
}
