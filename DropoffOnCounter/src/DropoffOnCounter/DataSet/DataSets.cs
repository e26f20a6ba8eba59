/*
 * Typed report data sets whose tables are filled in by hand. Each table gets its columns from a
 * comma-separated list through DS_RECEIPT.AddColumns, so column order matches the list order.
 * DS_LP's label table then adds two byte-array image columns. DS_RECEIPT makes its own header and
 * description tables and adds both to itself.
 */
using System.Data;

namespace DropoffOnCounter.DataSets
{
    /// <summary>
    /// The label data set bound by Report\rptLP.rpt.
    /// </summary>
    public class DS_LP : System.Data.DataSet
    {
        public class dt_consignmentDataTable : DataTable
        {
            public dt_consignmentDataTable() : base("dt_consignment")
            {
                // No type is given, so each column is a string column, e.g. "a,b" gives string
                // columns a then b.
                DS_RECEIPT.AddColumns(this, "consignment_no,tot_pkg,pkg_no,service_code,postal_code,route_code,lh_route,sender,recipient,package,weight,Est_Del_Date");
                // The twelve text columns come first, so QR is at index 12 and LP at index 13.
                Columns.Add("QR", typeof(byte[]));
                Columns.Add("LP", typeof(byte[]));
            }
        }
    }

    /// <summary>
    /// The receipt data set bound by Report\rptRecipt.rpt and rptReciptCopy.rpt; rows are added
    /// positionally, in column order.
    /// </summary>
    public class DS_RECEIPT : System.Data.DataSet
    {
        public DataTable dt_Head { get; } = AddColumns(new DataTable("dt_Head"), "company_name,company_address1,company_address2,company_tax_id,company_telephone,drop_head,received_no,print_date,total_shipments,total_boxes,branch_user_id,user_name,remark,tag_line,operation_time,information,contact");
        public DataTable dt_Desc { get; } = AddColumns(new DataTable("dt_Desc"), "numbering,description,qty");

        public DS_RECEIPT()
        {
            // Property initializers run per instance, so each set gets fresh tables; a DataTable
            // can join only one DataSet.
            Tables.Add(dt_Head);
            Tables.Add(dt_Desc);
        }

        internal static DataTable AddColumns(DataTable table, string columns)
        {
            // Names are used untrimmed, so a space after a comma becomes part of the name; a
            // repeated name throws DuplicateNameException.
            foreach (string column in columns.Split(','))
                table.Columns.Add(column);
            return table;
        }
    }
}
