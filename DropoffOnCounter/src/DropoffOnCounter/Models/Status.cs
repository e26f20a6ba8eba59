/*
 * Code-and-description pair that the response models embed as their status.
 */
using System.Runtime.CompilerServices;

namespace DropoffOnCounter.Models
{
    public class Status
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
