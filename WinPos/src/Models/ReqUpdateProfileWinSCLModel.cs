/*
 * Request body whose only field is the branch code.
 */
namespace WinPos.Models
{
    public class ReqUpdateProfileWinSCLModel
    {
        public string branchId { get; set; } //branch.code
    }
}
