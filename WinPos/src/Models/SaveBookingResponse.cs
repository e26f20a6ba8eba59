/*
 * Status code and description returned after saving a booking, both kept as strings.
 */
namespace WinPos.Models
{
    public class SaveBookingResponse
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
