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
    public class ConsignmentEDIData
    {

        private System.Nullable<decimal> cBMField;

        private bool cBMFieldSpecified;

        private string consignmentNoField;

        private string createdByField;

        private System.DateTime createdDateField;

        private bool createdDateFieldSpecified;

        private string customerCodeField;

        private string isCODField;

        private System.Nullable<System.DateTime> lastUpdateDatetimeField;

        private bool lastUpdateDatetimeFieldSpecified;

        private string postcodeField;

        private string recipeintMobileNoField;

        private string recipientAddressField;

        private string recipientNameField;

        private string refNoField;

        private long reference_IDField;

        private bool reference_IDFieldSpecified;

        private string senderAddressField;

        private string senderMobileNoField;

        private string senderNameField;

        private string senderZipcodeField;

        private string serviceCodeField;

        private int totalPackageField;

        private bool totalPackageFieldSpecified;

        private System.Nullable<decimal> total_WtField;

        private bool total_WtFieldSpecified;


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CBM
        {
            get
            {
                return this.cBMField;
            }
            set
            {
                this.cBMField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CBMSpecified
        {
            get
            {
                return this.cBMFieldSpecified;
            }
            set
            {
                this.cBMFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsignmentNo
        {
            get
            {
                return this.consignmentNoField;
            }
            set
            {
                this.consignmentNoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
            }
        }


        public System.DateTime CreatedDate
        {
            get
            {
                return this.createdDateField;
            }
            set
            {
                this.createdDateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified
        {
            get
            {
                return this.createdDateFieldSpecified;
            }
            set
            {
                this.createdDateFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerCode
        {
            get
            {
                return this.customerCodeField;
            }
            set
            {
                this.customerCodeField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsCOD
        {
            get
            {
                return this.isCODField;
            }
            set
            {
                this.isCODField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastUpdateDatetime
        {
            get
            {
                return this.lastUpdateDatetimeField;
            }
            set
            {
                this.lastUpdateDatetimeField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdateDatetimeSpecified
        {
            get
            {
                return this.lastUpdateDatetimeFieldSpecified;
            }
            set
            {
                this.lastUpdateDatetimeFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Postcode
        {
            get
            {
                return this.postcodeField;
            }
            set
            {
                this.postcodeField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipeintMobileNo
        {
            get
            {
                return this.recipeintMobileNoField;
            }
            set
            {
                this.recipeintMobileNoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientAddress
        {
            get
            {
                return this.recipientAddressField;
            }
            set
            {
                this.recipientAddressField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientName
        {
            get
            {
                return this.recipientNameField;
            }
            set
            {
                this.recipientNameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RefNo
        {
            get
            {
                return this.refNoField;
            }
            set
            {
                this.refNoField = value;
            }
        }


        public long Reference_ID
        {
            get
            {
                return this.reference_IDField;
            }
            set
            {
                this.reference_IDField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Reference_IDSpecified
        {
            get
            {
                return this.reference_IDFieldSpecified;
            }
            set
            {
                this.reference_IDFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderAddress
        {
            get
            {
                return this.senderAddressField;
            }
            set
            {
                this.senderAddressField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderMobileNo
        {
            get
            {
                return this.senderMobileNoField;
            }
            set
            {
                this.senderMobileNoField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderName
        {
            get
            {
                return this.senderNameField;
            }
            set
            {
                this.senderNameField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderZipcode
        {
            get
            {
                return this.senderZipcodeField;
            }
            set
            {
                this.senderZipcodeField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCode
        {
            get
            {
                return this.serviceCodeField;
            }
            set
            {
                this.serviceCodeField = value;
            }
        }


        public int TotalPackage
        {
            get
            {
                return this.totalPackageField;
            }
            set
            {
                this.totalPackageField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalPackageSpecified
        {
            get
            {
                return this.totalPackageFieldSpecified;
            }
            set
            {
                this.totalPackageFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Total_Wt
        {
            get
            {
                return this.total_WtField;
            }
            set
            {
                this.total_WtField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Total_WtSpecified
        {
            get
            {
                return this.total_WtFieldSpecified;
            }
            set
            {
                this.total_WtFieldSpecified = value;
            }
        }
    }
}
