/*
 * Declares ShipmentDropoff, an internal class with no members of its own, which nests two data
 * shapes. The first is a Status with code and status fields. The second is a Shipment record with
 * snake_case fields for sender, recipient, booking, payment and routing data. Shipment's
 * constructor gives every field a value, so none starts null: strings become empty, both DateTimes
 * become 1900-01-01 and the numeric fields become 0. Because the outer class is internal, the
 * nested public types are usable only within this assembly.
 */
using System;

namespace DropoffOnCounter.Models
{
    class ShipmentDropoff
    {
        /// <summary>
        /// This type is distinct from DropoffOnCounter.Models.Status: its fields are code and
        /// status instead of statusCode and statusDesc, and both start as empty strings.
        /// </summary>
        public class Status
        {
            public string code = string.Empty;
            public string status = string.Empty;
        }
        /// <summary>
        /// Uses public fields rather than properties; con_no and consignment_no are two separate
        /// fields.
        /// </summary>
        public class Shipment
        {
            public string branch_id;
            public string con_no;
            public string received;
            public string location;
            public string requested_date;
            public DateTime created_date;
            public string cust_id;
            public string consignment_no;
            public string sender_name;
            public string sender_address;
            public string sender_moo;
            public string sender_village;
            public string sender_soi;
            public string sender_road;
            public string sender_subdistrict;
            public string sender_district;
            public string sender_province;
            public string sender_zipcode;
            public string sender_mobile1;
            public string sender_mobile2;
            public string sender_telephone;
            public string sender_email;
            public string sender_contactperson;
            public string recipient_name;
            public string recipient_address;
            public string recipient_address2;
            public string recipient_moo;
            public string recipient_village;
            public string recipient_soi;
            public string recipient_road;
            public string recipient_subdistrict;
            public string recipient_district;
            public string recipient_province;
            public string recipient_zipcode;
            public string recipient_postalcodeId;
            public string recipient_mobile1;
            public string recipient_mobile2;
            public string recipient_telephone;
            public string recipient_email;
            public string recipient_contactperson;
            public string special_note;
            public string booking_no;
            public DateTime booking_datetime;
            public string service_code;
            /// <summary>
            /// Although nullable, cod_amount and declare_value are set to 0 by the constructor, so
            /// they are null only if a caller assigns null.
            /// </summary>
            public decimal? cod_amount;
            public string cod_type;
            public int tot_pkg;
            public decimal? declare_value;
            public string ref_no;
            public string picked_up_status;
            public string payer_id;
            public string route_code;
            public string linehual_code;
            public string merchant_id;
            public string merchant_name;
            public string can_dropoff;
            public string dropoff_location;
            /// <summary>
            /// Without these assignments, strings would start null and DateTimes at
            /// DateTime.MinValue; here dates use 1900-01-01 instead.
            /// </summary>
            public Shipment()
            {
                this.branch_id = string.Empty;
                this.con_no = string.Empty;
                this.received = string.Empty;
                this.location = string.Empty;
                this.requested_date = string.Empty;
                this.created_date = new DateTime(1900, 1, 1);
                this.cust_id = string.Empty;
                this.consignment_no = string.Empty;
                this.sender_name = string.Empty;
                this.sender_address = string.Empty;
                this.sender_moo = string.Empty;
                this.sender_village = string.Empty;
                this.sender_soi = string.Empty;
                this.sender_road = string.Empty;
                this.sender_subdistrict = string.Empty;
                this.sender_district = string.Empty;
                this.sender_province = string.Empty;
                this.sender_zipcode = string.Empty;
                this.sender_mobile1 = string.Empty;
                this.sender_mobile2 = string.Empty;
                this.sender_telephone = string.Empty;
                this.sender_email = string.Empty;
                this.sender_contactperson = string.Empty;
                this.recipient_name = string.Empty;
                this.recipient_address = string.Empty;
                this.recipient_address2 = string.Empty;
                this.recipient_moo = string.Empty;
                this.recipient_village = string.Empty;
                this.recipient_soi = string.Empty;
                this.recipient_road = string.Empty;
                this.recipient_subdistrict = string.Empty;
                this.recipient_district = string.Empty;
                this.recipient_province = string.Empty;
                this.recipient_zipcode = string.Empty;
                this.recipient_postalcodeId = string.Empty;
                this.recipient_mobile1 = string.Empty;
                this.recipient_mobile2 = string.Empty;
                this.recipient_telephone = string.Empty;
                this.recipient_email = string.Empty;
                this.recipient_contactperson = string.Empty;
                this.special_note = string.Empty;
                this.booking_no = string.Empty;
                this.booking_datetime = new DateTime(1900, 1, 1);
                this.service_code = string.Empty;
                this.cod_amount = 0;
                this.cod_type = string.Empty;
                // Starts at 0, unlike MasterData.LP.totalPackage, which defaults to 1.
                this.tot_pkg = 0;
                this.declare_value = 0;
                this.ref_no = string.Empty;
                this.picked_up_status = string.Empty;
                this.payer_id = string.Empty;
                this.route_code = string.Empty;
                this.linehual_code = string.Empty;
                this.merchant_id = string.Empty;
                this.merchant_name = string.Empty;
                this.can_dropoff = string.Empty;
                this.dropoff_location = string.Empty;
            }
        }
    }
}
