/*
 * Flat record of one package drop, with underscored names that are used as-is by whatever writes
 * it out. Initializers fill defaults at construction: status DROP, fixed tracker and source names,
 * and the current local time. They also read the branch and user from MasterData.sProfile and
 * MasterData.sUser, so those must already hold values when an instance is created. Most other
 * fields start null.
 */
using System;

namespace DropoffOnCounter.Models.Kafka
{
    public class DropKafkaRequest
    {
        public string Consignment_No { get; set; }
        public string Consignment_Barcode { get; set; }
        public int Package_No { get; set; }
        public int Total_Package { get; set; }
        public string Delivery_Route { get; set; }
        public string Est_Del_Date { get; set; }
        public string Status_Code { get; set; } = "DROP";
        public string Location_DC { get; set; } = MasterData.sProfile.branchId;
        public string Route_Code { get; set; } = null;
        public string Vehicle { get; set; } = null;
        public string BatchNo { get; set; } = null;
        /// <summary>
        /// This is evaluated for each instance when it is built, as local time with no offset in
        /// yyyy-MM-ddTHH:mm:ss form.
        /// </summary>
        public string Tracking_Date { get; set; } = DateTime.Now.ToString("s");
        public string Tracking_By { get; set; } = "DOF_Serverless";
        public string Person_Incharge { get; set; } = MasterData.sUser.userId;
        /// <summary>
        /// Remark also defaults to the branch id, the same value as Location_DC.
        /// </summary>
        public string Remark { get; set; } = MasterData.sProfile.branchId;
        public string Source { get; set; } = "DOF_Serverless";
        public string Client_Name { get; set; } = null;
        public string Access_IP { get; set; } = null;
        public string Reference_No { get; set; } = null;
        public string Type { get; set; } = null;
        public string StationID { get; set; } = null;
        public string CLS_Type { get; set; } = null;
        public string MPOD_Route_Code { get; set; } = null;
        public string CageType { get; set; } = null;
        public string IS_DC_SIP_Con_KF { get; set; } = null;
    }
}
