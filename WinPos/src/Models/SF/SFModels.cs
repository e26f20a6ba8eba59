/*
 * Three empty SF service classes that carry no data.
 */
namespace WinPos.Models.SF
{
    public class SFServicesModel
    {
    }

    public class SFServicesFeeModel
    {
    }

    public class SFInternationalSender
    {
    }
}
