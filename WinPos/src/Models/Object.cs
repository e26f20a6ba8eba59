/*
 * Builds standard response envelopes: a status code, a description, an optional alert and, in the
 * generic form, a typed result. The two factory classes mirror each other. Each static method
 * returns a new envelope with a fixed HttpStatusCode and a description built from that code or
 * from the given text. Only the Success methods of the generic factory fill Result. No factory
 * sets ResponseAlert, so it stays null unless the caller assigns it.
 */
using Newtonsoft.Json;
using System.Net;
using DropoffOnCounter.Models;

namespace WinPos.Models
{
    public class BaseResponse
    {
        /// <summary>
        /// HttpStatusCode values carry their numeric codes, for example OK is 200, NotFound 404 and
        /// ExpectationFailed 417.
        /// </summary>
        [JsonProperty("response_code")]
        public HttpStatusCode ResponseCode { get; set; }

        [JsonProperty("response_description")]
        public string ResponseDescription { get; set; }

        [JsonProperty("response_alert")]
        public MassageAlert ResponseAlert { get; set; }
    }

    /// <summary>
    /// Same keys as BaseResponse plus result, which holds the payload of type T.
    /// </summary>
    public class BaseResponse<T>
    {
        [JsonProperty("response_code")]
        public HttpStatusCode ResponseCode { get; set; }

        [JsonProperty("response_description")]
        public string ResponseDescription { get; set; }

        [JsonProperty("response_alert")]
        public MassageAlert ResponseAlert { get; set; }

        [JsonProperty("result")]
        public T Result { get; set; }
    }

    /// <summary>
    /// Factory for the non-generic envelope; every method allocates a fresh BaseResponse, so a
    /// caller that changes the returned object affects no other caller.
    /// </summary>
    public class BaseResponseMessage
    {
        public static BaseResponse Error(string displayMessage)
        {
            // A message of "Timeout" yields code 500 with the description "Internal Server Error :
            // Timeout".
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.InternalServerError,
                ResponseDescription = $"Internal Server Error : {displayMessage}"
            };

            return response;
        }

        public static BaseResponse Error(string displayMessage, string internalMessage)
        {
            // The two parts are joined by one space; a null internalMessage interpolates as empty,
            // which leaves a trailing space after displayMessage.
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.InternalServerError,
                ResponseDescription = $"Internal Server Error : {displayMessage} {internalMessage}"
            };

            return response;
        }


        public static BaseResponse ExceptionError(System.Exception ex)
        {
            // Uses 417 ExpectationFailed rather than 500, though the text still starts with
            // Internal Server Error. ex.ToString() puts the type, message and stack trace into the
            // description, and a null ex gives just the prefix.
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.ExpectationFailed,
                ResponseDescription = $"Internal Server Error : {ex?.ToString()}"
            };

            return response;
        }

        public static BaseResponse Success()
        {
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.OK,
                ResponseDescription = "Success"
            };

            return response;
        }

        public static BaseResponse NotFound()
        {
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.NotFound,
                ResponseDescription = "Not Found"
            };

            return response;
        }

        public static BaseResponse BadRequest()
        {
            // Without text, the description is the enum name, "BadRequest".
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.BadRequest,
                ResponseDescription = HttpStatusCode.BadRequest.ToString()
            };

            return response;
        }

        public static BaseResponse BadRequest(string displayMessage)
        {
            // With text, it reads "BadRequest: " plus the message, for example "BadRequest:
            // missing branch".
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.BadRequest,
                ResponseDescription = $"{HttpStatusCode.BadRequest}: {displayMessage}"
            };

            return response;
        }

        public static BaseResponse Unauthorized()
        {
            // Same pattern as BadRequest: "Unauthorized" alone here, or "Unauthorized: " plus the
            // message in the overload below.
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.Unauthorized,
                ResponseDescription = HttpStatusCode.Unauthorized.ToString()
            };

            return response;
        }

        public static BaseResponse Unauthorized(string displayMessage)
        {
            var response = new BaseResponse
            {
                ResponseCode = HttpStatusCode.Unauthorized,
                ResponseDescription = $"{HttpStatusCode.Unauthorized}: {displayMessage}"
            };

            return response;
        }
    }

    /// <summary>
    /// Generic twin of BaseResponseMessage, with identical codes and descriptions; T fixes the type
    /// of Result, which stays default(T) (null for reference types) in every method except the two
    /// Success overloads.
    /// </summary>
    public class BaseResponseMessage<T>
    {
        public static BaseResponse<T> Error(string displayMessage)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.InternalServerError,
                ResponseDescription = $"Internal Server Error : {displayMessage}"
            };

            return response;
        }

        public static BaseResponse<T> Error(string displayMessage, string internalMessage)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.InternalServerError,
                ResponseDescription = $"Internal Server Error : {displayMessage} {internalMessage}"
            };

            return response;
        }


        /// <summary>
        /// Same 417 code and exception text as the non-generic ExceptionError.
        /// </summary>
        public static BaseResponse<T> ExceptionError(System.Exception ex)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.ExpectationFailed,
                ResponseDescription = $"Internal Server Error : {ex?.ToString()}"
            };

            return response;
        }

        public static BaseResponse<T> Success(T value)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.OK,
                ResponseDescription = "Success",
                Result = value
            };

            return response;
        }

        /// <summary>
        /// The given message replaces "Success" as the description, so a null message leaves the
        /// description null while the code is still 200.
        /// </summary>
        public static BaseResponse<T> Success(T value, string message)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.OK,
                ResponseDescription = message,
                Result = value
            };

            return response;
        }

        /// <summary>
        /// Result stays default(T) here, so ResponseCode has to be checked before Result is read.
        /// </summary>
        public static BaseResponse<T> NotFound()
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.NotFound,
                ResponseDescription = "Not Found"
            };

            return response;
        }

        public static BaseResponse<T> BadRequest()
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.BadRequest,
                ResponseDescription = HttpStatusCode.BadRequest.ToString()
            };

            return response;
        }

        public static BaseResponse<T> BadRequest(string displayMessage)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.BadRequest,
                ResponseDescription = $"{HttpStatusCode.BadRequest}: {displayMessage}"
            };

            return response;
        }

        public static BaseResponse<T> Unauthorized()
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.Unauthorized,
                ResponseDescription = HttpStatusCode.Unauthorized.ToString()
            };

            return response;
        }

        public static BaseResponse<T> Unauthorized(string displayMessage)
        {
            var response = new BaseResponse<T>
            {
                ResponseCode = HttpStatusCode.Unauthorized,
                ResponseDescription = $"{HttpStatusCode.Unauthorized}: {displayMessage}"
            };

            return response;
        }
    }
}
