/*
 * Enumerates log-line labels as a SmartEnum with int values 0 to 7. Each Name is label text ending
 * in ': ' or ' : ', covering web API URL, request and response, method start, result and end, and
 * SQL start and end.
 */
using Ardalis.SmartEnum;

namespace DropoffOnCounter.Common
{
    public class SmartLog : SmartEnum<SmartLog>
    {
        /// <summary>
        /// Private constructor plus sealed nested subclasses fix the set at these eight instances,
        /// each with a distinct name and value.
        /// </summary>
        private SmartLog(string name, int value) : base(name, value) { }

        
        public static readonly SmartLog apiURL = new ApiURL();
        public static readonly SmartLog apiRequest = new ApiRequest();
        public static readonly SmartLog apiResponse = new ApiResponse();
        public static readonly SmartLog startMethod = new StartMethod();
        public static readonly SmartLog resultMethod = new ResultMethod();
        public static readonly SmartLog endMethod = new EndMethod();
        public static readonly SmartLog startSQL = new StartSQL();
        public static readonly SmartLog endSQL = new EndSQL();

        sealed class ApiURL : SmartLog
        {
            public ApiURL() : base("Web Api URL: ", 0) { }
        }
        sealed class ApiRequest : SmartLog
        {
            public ApiRequest() : base("Web Api Request: ", 1) { }
        }
        sealed class ApiResponse : SmartLog
        {
            public ApiResponse() : base("Web Api Response: ", 2) { }
        }
        sealed class StartMethod : SmartLog
        {
            public StartMethod() : base("Start : ", 3) { }
        }
        sealed class ResultMethod : SmartLog
        {
            public ResultMethod() : base("Result : ", 4) { }
        }
        sealed class EndMethod : SmartLog
        {
            public EndMethod() : base("End : ", 5) { }
        }

        sealed class StartSQL : SmartLog
        {
            public StartSQL() : base("Start SQL : ", 6) { }
        }
        sealed class EndSQL : SmartLog
        {
            public EndSQL() : base("End SQL : ", 7) { }
        }
    }
}
