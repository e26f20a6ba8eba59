/*
 * The outer class only groups two nested types: a model holding a list of per-package dimension
 * rows. Each row has a consignment number, package number, box size, length, width, height,
 * weight, total package count and scan date.
 */
using System.Collections.Generic;

namespace DropoffOnCounter.Models.Report
{
    public class ReportDropoffResponse
    {
      

        public class ResReportDropoffDimensionModel
        {
            public List<ResReportDropoffDimensionDetail> dimensionDetail { get; set; }
        }
        public class ResReportDropoffDimensionDetail
        {
            public string consignmentNo { get; set; }
            public int packageNo { get; set; }
            public string boxSize { get; set; }
            public double dimLength { get; set; }
            public double dimWidth { get; set; }
            public double dimHeight { get; set; }
            public double dimWeight { get; set; }
            public int totalPackage { get; set; }
            /// <summary>
            /// This is kept as a string, so its date format depends on whatever fills it.
            /// </summary>
            public string scanSipDate { get; set; }
          
        }
    }
}
