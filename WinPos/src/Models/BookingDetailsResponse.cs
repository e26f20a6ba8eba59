/*
 * Wraps a list of BookingDetailsModel rows under the JSON key bookingDetail, matched by property
 * name.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
   public class BookingDetailsResponse
    {
        public List<BookingDetailsModel> bookingDetail { get; set; }
    }
}
