/*
 * Describes the three OTP service endpoints in the same Controller, Method and QueryString shape
 * as KFEnum, with a private constructor so the nested classes supply the only instances. All share
 * "Api" as SmartEnum name and value, so they are told apart by field reference.
 */
using Ardalis.SmartEnum;

namespace DropoffOnCounter.Common
{
    public abstract class OTPEnum : SmartEnum<OTPEnum, string>
    {
        OTPEnum(string name, string value) : base(name, value)
        {

        }

        public abstract string Controller { get; }
        public abstract string Method { get; }
        public abstract string QueryString { get; }

        public static readonly OTPEnum otpRequest       = new OTPRequest();
        public static readonly OTPEnum otpVerifyRequest = new OTPVerifyRequest();
        public static readonly OTPEnum otpResend        = new OTPResend();


        private class OTPRequest : OTPEnum
        {
            public OTPRequest() :base("Api","Api")
            {}
             public override string Controller
            {
                get { return "OTP"; }
            }

            public override string Method
            {
                // Method is empty and QueryString is a bare {0}, so the filled value is appended
                // directly; joined with '/' this gives OTP/ followed by that value.
                get { return ""; }
            }

            public override string QueryString
            {
                get { return "{0}"; }
            }
         }
        private class OTPVerifyRequest : OTPEnum
         {
            public OTPVerifyRequest() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "OTP"; }
            }   
     
                
            public override string Method
            {
                get { return "Verify"; }
            }

            public override string QueryString
            {
                get { return ""; }
            }
        }
        private class OTPResend : OTPEnum
        {
            public OTPResend() : base("Api", "Api")
            { }
            public override string Controller
            {
                get { return "OTP"; }
            }

            public override string Method
            {
                get { return "Resend"; }
            }
            public override string QueryString
            {
                // Filling {0} with v gives OTP/Resend/v, while the verify entry takes no query and
                // resolves to OTP/Verify.
                get { return "/{0}"; }
            }
        }
    }
}
