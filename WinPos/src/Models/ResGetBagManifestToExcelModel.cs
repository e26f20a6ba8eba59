/*
 * Declares three data holders that use public fields rather than properties: a row type per
 * shipment, a row type per package, and a wrapper holding a Status and a list of each. Both row
 * types carry batch_bag_no and consignment_no fields, but nothing here links a package to its
 * shipment.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// Every value here, including declare_value and cod_amount, is a string, so this type applies
    /// no numeric check or conversion.
    /// </summary>
    public class ResGetBagManifestToExcelShipmentModel
    {
        public string booking_no;
        public string batch_bag_no;
        public string consignment_no;
        public string ref_no;
        public string payerid;
        public string payer_name;
        public string payer_address1;
        public string payer_address2;
        public string payer_zipcode;
        public string payer_telephone;
        public string payer_fax;
        public string payment_mode;
        public string sender_name;
        public string sender_address1;
        public string sender_address2;
        public string sender_zipcode;
        public string sender_telephone;
        public string sender_fax;
        public string sender_contact_person;
        public string recipient_name;
        public string recipient_address1;
        public string recipient_address2;
        public string recipient_zipcode;
        public string recipient_telephone;
        public string recipient_fax;
        public string recipient_contact_person;
        public string service_code;
        public string declare_value;
        public string payment_type;
        public string commodity_code;
        public string remark;
        public string cod_amount;
        public string return_pod_hc;
        public string return_invoice_hc;
    }
    /// <summary>
    /// Unlike the shipment row, the sizes and weight are doubles and mps_code and pkg_qty are ints,
    /// so an unset field reads as 0.
    /// </summary>
    public class ResGetBagManifestToExcelShipmentPackageModel
    {
        public string batch_bag_no;
        public string consignment_no;
        public int mps_code;
        public double pkg_length;
        public double pkg_breadth;
        public double pkg_height;
        public double pkg_wt;
        public int pkg_qty;
    }
    public class ResGetBagManifestToExcelModel
    {
        public Status status;
        /// <summary>
        /// No field is initialized here, so both lists stay null until they are assigned.
        /// </summary>
        public List<ResGetBagManifestToExcelShipmentModel> shipment;
        public List<ResGetBagManifestToExcelShipmentPackageModel> shipmentPackage;
    }
}
