/*
 * Wraps a list of MemberModel entries that stays null until set.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class MemberCOD
    {
        public List<MemberModel> members { get; set; }
    }
}
