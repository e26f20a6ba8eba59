/*
 * Three-level colour catalogue: CODChooseColorModel holds named groups, and each group holds
 * entries with NameTH, NameEN and CodeColor. There are no JsonProperty attributes, so keys match
 * property names.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class CODChooseColorModel
    {
        public List<CODGroupColorModel> GroupDetail { get; set; }
    }

    public class CODGroupColorModel
    {
        public string ColorGroupName { get; set; }
        public List<CODColorDetailModel> Detail { get; set; }
    }

    public class CODColorDetailModel
    {
        public string NameTH { get; set; }
        public string NameEN { get; set; }
        public string CodeColor { get; set; }
    }
}
