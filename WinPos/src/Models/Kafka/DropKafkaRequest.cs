/*
 * Drop event record whose status, location, tracking time, user and source get defaults when the
 * object is built. Callers set the consignment, package and route fields.
 */
using System;

namespace WinPos.Models.Kafka
{
    public class DropKafkaRequest
    {
        public string Consignment_No { get; set; }

        public string Consignment_Barcode { get; set; }

        public int Package_No { get; set; }

        public int Total_Package { get; set; }

        public string Delivery_Route { get; set; }

        /// <summary>
        /// The status is DROP unless a caller overrides it after construction.
        /// </summary>
        public string Status_Code { get; set; } = "DROP";

        /// <summary>
        /// This is read from Master.oProfile when the object is created, so the profile must be
        /// loaded first. Later profile changes do not reach an existing object. Remark below
        /// receives the same branch id.
        /// </summary>
        public string Location_DC { get; set; } = Master.oProfile.branchId;

        public string Route_Code { get; set; } = null;

        public string Vehicle { get; set; } = null;

        public string BatchNo { get; set; } = null;

        /// <summary>
        /// Local time formatted with the sortable "s" pattern, which carries no time-zone offset.
        /// It is captured at construction, not when the record is sent.
        /// </summary>
        public string Tracking_Date { get; set; } = DateTime.Now.ToString("s");

        public string Tracking_By { get; set; } = "POS_Serverless";

        /// <summary>
        /// This is taken from Master.oUser at creation, so a user must be set before a record is
        /// built.
        /// </summary>
        public string Person_Incharge { get; set; } = Master.oUser.UserID;

        public string Remark { get; set; } = Master.oProfile.branchId;

        public string Source { get; set; } = "POS_Serverless";

        public string Client_Name { get; set; } = null;

        public string Access_IP { get; set; } = null;

        public string Reference_No { get; set; } = null;

        public string Type { get; set; } = null;

        public string Est_Del_Date { get; set; } = null;

        public string StationID { get; set; } = null;

        public string CLS_Type { get; set; } = null;

        public string MPOD_Route_Code { get; set; } = null;

        public string CageType { get; set; } = null;

        public string IS_DC_SIP_Con_KF { get; set; } = null;
    }
}
