/*
 * Carries customer records: a lookup reply listing CustomerDetail rows, a save request that adds
 * branch, receipt, invoice and creator fields to the same customer fields, and a status reply. The
 * save request has no created or updated dates.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class CustomerRs
    {
        public List<CustomerDetail> detail { get; set; }
    }

    public class CustomerDetail
    {
        public int id { get; set; }
        public string custTelephone { get; set; }
        public string custName { get; set; }
        public string custAddress { get; set; }
        /// <summary>
        /// custPostalCodeId and custPostalCode are separate strings, and nothing here keeps them
        /// consistent.
        /// </summary>
        public string custPostalCodeId { get; set; }
        public string custPostalCode { get; set; }
        public string custDistrict { get; set; }
        public string custAmphur { get; set; }
        public string custProvince { get; set; }
        public string custTaxId { get; set; }
        /// <summary>
        /// custIsHq is a plain bool that defaults to false, while custIsPersonal and
        /// custIsIdentitycard are nullable and can also be null when not given.
        /// </summary>
        public bool custIsHq { get; set; }
        public string custBranchName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public bool? custIsPersonal { get; set; }
        public bool? custIsIdentitycard { get; set; }
        public string custEmail { get; set; }
    }

    public class SaveCustomerRq
    {
        public string branchId { get; set; }
        public string receiptNo { get; set; }
        public string taxinvoiceNo { get; set; }
        public string custTelephone { get; set; }
        public string custName { get; set; }
        public string custAddress { get; set; }
        public string custPostalCodeId { get; set; }
        public string custPostalCode { get; set; }
        public string custDistrict { get; set; }
        public string custAmphur { get; set; }
        public string custProvince { get; set; }
        public string custTaxId { get; set; }
        public bool custIsHq { get; set; }
        public string custBranchName { get; set; }
        public string createdBy { get; set; }
        /// <summary>
        /// Defaults to 0 when not set; being non-nullable, an unset id can't be told apart from an
        /// explicit 0.
        /// </summary>
        public int id { get; set; }
        public bool? custIsPersonal { get; set; }
        public bool? custIsIdentitycard { get; set; }
        public string custEmail { get; set; }
    }

    public class SaveCustomerRs
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
