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
    public class BatchData
    {

        private System.Nullable<System.DateTime> created_DateField;

        private bool created_DateFieldSpecified;

        private string created_byField;

        private string dcField;

        private string dest_DCField;

        private System.Nullable<System.DateTime> master_Batch_DateField;

        private bool master_Batch_DateFieldSpecified;

        private string master_Batch_NoField;

        private string master_Batch_TypeField;

        private int ref_idField;

        private bool ref_idFieldSpecified;

        private string routeField;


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
        public string Created_by
        {
            get
            {
                return this.created_byField;
            }
            set
            {
                this.created_byField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DC
        {
            get
            {
                return this.dcField;
            }
            set
            {
                this.dcField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dest_DC
        {
            get
            {
                return this.dest_DCField;
            }
            set
            {
                this.dest_DCField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Master_Batch_Date
        {
            get
            {
                return this.master_Batch_DateField;
            }
            set
            {
                this.master_Batch_DateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Master_Batch_DateSpecified
        {
            get
            {
                return this.master_Batch_DateFieldSpecified;
            }
            set
            {
                this.master_Batch_DateFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Master_Batch_No
        {
            get
            {
                return this.master_Batch_NoField;
            }
            set
            {
                this.master_Batch_NoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Master_Batch_Type
        {
            get
            {
                return this.master_Batch_TypeField;
            }
            set
            {
                this.master_Batch_TypeField = value;
            }
        }


        public int Ref_id
        {
            get
            {
                return this.ref_idField;
            }
            set
            {
                this.ref_idField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_idSpecified
        {
            get
            {
                return this.ref_idFieldSpecified;
            }
            set
            {
                this.ref_idFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Route
        {
            get
            {
                return this.routeField;
            }
            set
            {
                this.routeField = value;
            }
        }
    }
}
