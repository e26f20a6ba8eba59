/*
 * Exception for API failures that can carry a numeric code or an HTTP status besides its message,
 * with several constructors prefixing the message with the type name of the object passed in.
 */
using System;
using System.Net;
namespace WinPos.Common
{
    public class ApiException : Exception
    {
        public ApiException()
        {

        }
        public ApiException(string message) : base(message)
        {

        }

        public ApiException(object obj,string message ) : base( string.Format("{0} {1}", obj.GetType().Name, message))
        {

        }

        /// <summary>
        /// Uses the display message unless it is null or empty, and then the internal one.
        /// </summary>
        public ApiException(object obj, string displayMessage ,string internalMessage) : base(string.Format("{0} {1}", obj.GetType().Name, string.IsNullOrEmpty(displayMessage) ? internalMessage:displayMessage))
        {

        }

        public int Number { get; set; }

        /// <summary>
        /// The number is kept only in Number, and the message holds just text1 and text2, so (5,
        /// "a", "b") gives "a b".
        /// </summary>
        public ApiException(int number,string text1,string text2) : base(string.Format("{1} {2}",number,text1,text2))
        {
            Number = number;
        }

        public ApiException(object obj, int number, string text1, string text2) : base(string.Format("{1} {2} {3}", number, obj.GetType().Name,text1, text2))
        {
            Number = number;

        }
        
        public HttpStatusCode StatusCode { get; set; }

        public ApiException(HttpStatusCode statusCode):base(string.Format("{0}", statusCode))
        {
            StatusCode = statusCode;
        }
    }
}
