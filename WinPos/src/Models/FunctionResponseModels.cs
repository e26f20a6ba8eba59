/*
 * Groups the reply and request shapes of the Function clients by area. Only four types carry
 * members: three expose a Status, one a text status code, and one an int and a string pair.
 */
namespace WinPos.Models
{
    // Replies and requests of the Function clients whose members no caller reads or writes.

    // EOD
    public class ResPaymentCustomerInformationModel { }
    public class ResPaymentRequestOTPModel { }
    public class ResPaymentVerifyOTPModel { }
    public class ResPaymentRequestModel { }
    public class ResPaymentVerifyModel { }
    public class ResGenarateQRPaymentForCloseShopModel { }
    public class ResCheckQRPaymentByReceiptModel { }
    public class ResGetOnlineDevicesModel { }
    public class ResUpdatePackageToWebStockModel { }

    // COD
    public class ResSaveCodChangeAccount
    {
        /// <summary>
        /// The same Status property appears on ResCodChangePaymentModel and
        /// ResCreateBillingAccountModel, so one status check can serve all three replies.
        /// </summary>
        public Status status { get; set; }
    }
    public class ResCodChangePaymentModel
    {
        public Status status { get; set; }
    }

    // MPay
    public class ResMPayTopupModel { }
    public class ResAirPayTopuModel { }
    public class ResAirPayTopupConfirmModel { }
    public class ResPrintMPayTopupModel { }
    public class ResAISBillModel { }
    public class ResAISBillConfirmModel { }
    public class ResConfirmAisBillModel { }
    public class ResAisFibrePaymentGatewayModel { }
    public class ResConfirmAisFibreModel { }

    // Setting
    public class ResSaveVerifyWeightScale { }
    public class ResSaveVerifyWeightScaleToPOSWeb { }

    // Member
    public class ResGetDataBillingAddressListModel { }
    public class ResGetOTPBillingAddressModel { }
    public class ResCreateBillingAccountModel
    {
        public Status status { get; set; }
    }
    public class ResGetBillingAddressModel { }

    // StockOrder
    public class ResSaveOrderModel { }
    public class ResUpdatedStatusModel { }
    public class ResGetOrderDetailModel { }
    public class ResCheckPaymentByReceiptModel { }
    public class ResGenarateQRPaymentDetailModel { }
    public class ResUpdateStatusCancelOrderModel { }
    public class ReqUpdateStatusCancelOrderModel { }

    // MasterData
    public class ResGetBlacklistedModel { }

    /// <summary>
    /// statusCode is text, not a number, so any check on it is a string comparison.
    /// </summary>
    public class ResSaveSenderHistoryModel
    {
        public string statusCode { get; set; }
    }

    // SCL
    public class ResUpdateTransactionCapacityModel
    {
        /// <summary>
        /// Two unlabelled values, an int in item1 and a string in item2, matched to the reply by
        /// property name.
        /// </summary>
        public int item1 { get; set; }
        public string item2 { get; set; }
    }

    public class ResCheckPendingScanSCLModel { }

    // Shipment
    public class CanceledConsignmentRq { }
    public class CanceledConsignmentRs { }
    public class CreateShipmentDLY29Request { }
    public class ResCheckEDCPaymentStatusModel { }
    public class VerifyTotalAmountByConsingmentRequest { }
    public class VerifyTotalAmountByConsingmentResponse { }
}
