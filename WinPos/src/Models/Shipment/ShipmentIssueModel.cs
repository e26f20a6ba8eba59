/*
 * Declares ShipmentIssueModel, an empty class that carries no data.
 */
namespace WinPos.Models.Shipment
{
    public class ShipmentIssueModel
    {
    }
}
