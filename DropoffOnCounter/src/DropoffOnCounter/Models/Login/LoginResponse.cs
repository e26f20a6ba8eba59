/*
 * Shapes the login verification result: a Status code/description pair plus the verified user's
 * id, name and counter number, nested under LoginResponse.
 */
using System.Runtime.CompilerServices;

namespace DropoffOnCounter.Models.Login
{
    public class LoginResponse
    {
        public class VerifyLoginModel
        {
            public Status status { get; set; }
            public VerifyLoginDetail userInfo { get; set; }


        }
        public class VerifyLoginDetail
        {
            public string userId { get; set; }
            public string userName { get; set; }
            public string counterNo { get; set; }
        }
    }
}
