/*
 * Defines a closed set of endpoint descriptors for the consignment service, each supplying the
 * Controller, Method and QueryString pieces that ApiParsing joins into a relative URI. The
 * constructor is private, so only the nested classes here can derive, giving exactly six instances
 * exposed as static fields. QueryString entries containing {0} are templates the caller must fill
 * before passing the result as queryStringValue.
 */
using Ardalis.SmartEnum;

namespace DropoffOnCounter.Common
{
    public abstract class KFEnum : SmartEnum<KFEnum, string>
    {
        KFEnum(string name, string value) : base(name, value)
        {

        }

        public abstract string Controller { get; }
        public abstract string Method { get; }
        public abstract string QueryString { get; }

        /// <summary>
        /// All six instances pass "Api" for both name and value, so SmartEnum's Name and Value
        /// cannot tell them apart; callers must use the static field reference and its three
        /// properties.
        /// </summary>
        public static readonly KFEnum getBatchNo = new GetBatchNo();
        public static readonly KFEnum getConsignment = new GetConsignment();
        public static readonly KFEnum getConsignmentDetail = new GetConsignmentDetail();
        public static readonly KFEnum updatestatusConsignment = new UpdatestatusConsignment();
        public static readonly KFEnum updatePrintLabel = new UpdatePrintLabel();
        public static readonly KFEnum getConsignmentDetailAndSave = new GetConsignmentDetailAndSave();

        private class GetBatchNo : KFEnum
        {
            public GetBatchNo() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "external"; }
            }

            public override string Method
            {
                get { return "consignment-batch"; }
            }

            public override string QueryString
            {
                // Filling {0} with a keyword k gives
                // external/consignment-batch?keyword=k&batchStatusCode=dropoff_waiting once the
                // parts are joined with '/'.
                get { return "?keyword={0}&batchStatusCode=dropoff_waiting"; }
            }
        }
        private class GetConsignment : KFEnum
        {
            public GetConsignment() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "external"; }
            }

            public override string Method
            {
                get { return "consignment"; }
            }

            public override string QueryString
            {
                get { return "?batchNo={0}&consignmentStatusCode=dropoff_waiting"; }
            }
        }
        private class GetConsignmentDetail : KFEnum
        {
            public GetConsignmentDetail() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "external"; }
            }

            public override string Method
            {
                get { return "consignment"; }
            }

            public override string QueryString
            {
                // Shares Controller and Method with GetConsignment but makes the value a path
                // segment instead of a filter: filling {0} with X1 yields external/consignment/X1.
                get { return "/{0}"; }
            }
        }
        private class UpdatestatusConsignment : KFEnum
        {
            public UpdatestatusConsignment() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "external"; }
            }

            public override string Method
            {
                get { return "consignment"; }
            }

            public override string QueryString
            {
                get { return "/update/status"; }
            }
        }
        private class UpdatePrintLabel : KFEnum
        {
            public UpdatePrintLabel() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "external"; }
            }

            public override string Method
            {
                get { return "consignment"; }
            }

            public override string QueryString
            {
                get { return "/update/print-label"; }
            }
        }
        private class GetConsignmentDetailAndSave : KFEnum
        {
            public GetConsignmentDetailAndSave() : base("Api", "Api")
            { }
            public override string Controller
            {
                // With the '/'-joining methods this empty Controller makes the path start with
                // '/', as /DropOff/get-shipment-kf; the serverless POST joins without '/' and
                // gives DropOff/get-shipment-kf.
                get { return ""; }
            }

            public override string Method
            {
                get { return "DropOff"; }
            }

            public override string QueryString
            {
                get { return "/get-shipment-kf"; }
            }
        }
    }
}
