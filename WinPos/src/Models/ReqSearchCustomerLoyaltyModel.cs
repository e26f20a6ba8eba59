/*
 * Loyalty customer search request carrying email, first and last names, loyalty number, phone and
 * a token. Unlike most models here, its properties are PascalCase.
 */
namespace WinPos.Models
{
    public class ReqSearchCustomerLoyaltyModel
    {
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string LoyaltyNumber { get; set; }
        public string Token { get; set; }
        public string Phone { get; set; }
    }
}
