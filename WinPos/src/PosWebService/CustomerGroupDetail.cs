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
    public class CustomerGroupDetail
    {

        private string active_StatusField;

        private string created_ByField;

        private System.Nullable<System.DateTime> created_DateField;

        private bool created_DateFieldSpecified;

        private string group_CodeField;

        private string group_NameField;

        private long idField;

        private bool idFieldSpecified;

        private string modified_ByField;

        private System.Nullable<System.DateTime> modified_DateField;

        private bool modified_DateFieldSpecified;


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
        public string Group_Code
        {
            get
            {
                return this.group_CodeField;
            }
            set
            {
                this.group_CodeField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Group_Name
        {
            get
            {
                return this.group_NameField;
            }
            set
            {
                this.group_NameField = value;
            }
        }


        public long ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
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
    }
}
