/*
 * Supports card and Rabbit payments made on an EDC terminal by filling WinForms combo boxes with
 * serial-port settings and terminal models, and by calling two back ends. SaveEDCRabbitTransaction
 * posts the terminal's result to the shipment API and then marks the originating request as
 * processed. Only after both succeed does it copy the key fields onto the shared Master.oReceipt.
 * GetEDCRabbitTrans and EDCTransactionPaymentGateway call the payment gateway with the
 * non-serverless app credentials, to open a payment and to check it. Failures are caught rather
 * than thrown, so callers see false, an empty string or an empty model.
 */
using System;
using System.Windows.Forms;
using WinPos.Models;
using Newtonsoft.Json;
using System.Configuration;
using WinPos.Common;
using Microsoft.VisualBasic.CompilerServices;
using System.IO.Ports;
using EDCLibrary.EDC;
using log4net;
using WinPos.Log;

namespace WinPos.Function
{
    public class EDCRabbit
    {
        /// <summary>
        /// ASCII control characters under their standard abbreviations. Each trailing comment gives
        /// the code in hex; for example, FS is 28 decimal, $1C.
        /// </summary>
        public class TMsgConst
        {
            public const char SOH = (char)1;  // $1
            public const char STX = (char)2;  // $2
            public const char ETX = (char)3;  // $3
            public const char EOT = (char)4;  // $4
            public const char ENQ = (char)5;  // $5
            public const char ACK = (char)6;  // $6
            public const char DLE = (char)16;  // $10
            public const char NAK = (char)21;  // $15
            public const char SYN = (char)22;  // $16
            public const char ETB = (char)23;  // $17
            public const char LF = (char)10;  // $A
            public const char DC1 = (char)17;  // $11
            public const char DC2 = (char)18;  // $12
            public const char DC3 = (char)19;  // $13
            public const char CR = (char)13;  // $D
            public const char FS = (char)28;  // $1C
        }

        public enum CompareMethod
        {
            Binary = 0,
            Text = 1
        }

        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");

        public string MsgSerialPort = string.Empty;

        public double Amount = 0;

        /// <summary>
        /// One logger per class: GetCurrentMethod().DeclaringType resolves to EDCRabbit when the
        /// static field initializes, so entries are tagged with this class.
        /// </summary>
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Lists the port names the OS reports at call time, and leaves the combo empty when no
        /// ports exist. Clearing first keeps repeated calls from duplicating entries.
        /// </summary>
        public void ComportToCombo(ref ComboBox Combo)
        {
            string[] obj_port = SerialPort.GetPortNames();
            Combo.Items.Clear();

            for (int i = 0; i <= obj_port.Length - 1; i++)
                Combo.Items.Add(obj_port[i]);
        }

        /// <summary>
        /// The items are strings, so a caller reading SelectedItem gets text such as "9600" and
        /// must parse it to an int before assigning SerialPort.BaudRate.
        /// </summary>
        public void BaudrateToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add("110");
            Combo.Items.Add("300");
            Combo.Items.Add("600");
            Combo.Items.Add("1200");
            Combo.Items.Add("2400");
            Combo.Items.Add("4800");
            Combo.Items.Add("9600");
            Combo.Items.Add("14400");
            Combo.Items.Add("19200");
            Combo.Items.Add("38400");
            Combo.Items.Add("56000");
            Combo.Items.Add("57600");
            Combo.Items.Add("115200");
            Combo.Items.Add("128000");
            Combo.Items.Add("256000");
        }

        /// <summary>
        /// Unlike the baud list, these items are the Parity enum values themselves, so SelectedItem
        /// can be cast straight back to Parity.
        /// </summary>
        public void ParityToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add(Parity.Even);
            Combo.Items.Add(Parity.Mark);
            Combo.Items.Add(Parity.None);
            Combo.Items.Add(Parity.Odd);
            Combo.Items.Add(Parity.Space);
        }

        /// <summary>
        /// Adds the boxed ints 7 and 8, not strings.
        /// </summary>
        public void DataBitsToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add(7);
            Combo.Items.Add(8);
        }

        /// <summary>
        /// The items are StopBits enum values, so SelectedItem casts back to StopBits.
        /// </summary>
        public void StopBitsToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add(StopBits.None);
            Combo.Items.Add(StopBits.One);
            Combo.Items.Add(StopBits.OnePointFive);
            Combo.Items.Add(StopBits.Two);
        }

        /// <summary>
        /// The items are Handshake enum values, so they can be cast back from SelectedItem.
        /// </summary>
        public void HandshakeToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add(Handshake.None);
            Combo.Items.Add(Handshake.RequestToSend);
            Combo.Items.Add(Handshake.RequestToSendXOnXOff);
            Combo.Items.Add(Handshake.XOnXOff);
        }

        /// <summary>
        /// Adds the strings "True" and "False", so a caller needs bool.Parse on the selection
        /// before assigning RtsEnable.
        /// </summary>
        public void RtsEnableToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add("True");
            Combo.Items.Add("False");
        }

        public void EDCModelToCombo(ref ComboBox Combo)
        {
            Combo.Items.Clear();
            // Adds the name of each value of EDCLibrary.EDC.Models in the order Enum.GetValues
            // returns them, which is by underlying value. The selection must therefore be turned
            // back into the enum with Enum.Parse.
            foreach (EDCLibrary.EDC.Models items in Enum.GetValues(typeof(EDCLibrary.EDC.Models)))
                Combo.Items.Add(items.ToString());
        }

        /// <summary>
        /// Records a finished EDC payment in two steps and then updates the receipt. It returns
        /// true only when both calls answer statusCode "200"; any exception, including a null
        /// response, is logged and turns into false. Example: if the save answers "200" and the
        /// update answers "500", the method returns false and leaves Master.oReceipt untouched,
        /// while the saved transaction stays saved because nothing reverses it.
        /// </summary>
        public bool SaveEDCRabbitTransaction(int reqId, string status, string response_text, string cardType, string cardNumber, string invoiceNumber, double amount, string TID,
                                             string merchant_name_add, string referenceNumber, string approvalCode, string resp_code, string merchantId, string readerId, string traceId,
                                             string rabbitCardNo, double balance, DateTime? transactionDate, string transactionEDC)
        {
            bool result = false;
            string json = string.Empty;

            try
            {
                using (WebAPIUtil webutil = new WebAPIUtil())
                {
                    using (Config config = new Config())
                    {
                        SaveEDCRabbitTransactionRq reqSaveEDCRabbitTransaction = new SaveEDCRabbitTransactionRq();
                        reqSaveEDCRabbitTransaction.amount = amount;
                        reqSaveEDCRabbitTransaction.requestId = reqId;
                        reqSaveEDCRabbitTransaction.approvalCode = approvalCode;
                        reqSaveEDCRabbitTransaction.statusId = status;
                        reqSaveEDCRabbitTransaction.balance = balance;
                        // The branch is taken from the logged-in profile rather than from a
                        // parameter, for both requests.
                        reqSaveEDCRabbitTransaction.branchId = Master.oProfile.branchId;
                        reqSaveEDCRabbitTransaction.cardNumber = cardNumber;
                        reqSaveEDCRabbitTransaction.refNo = referenceNumber;
                        reqSaveEDCRabbitTransaction.cardType = cardType;
                        reqSaveEDCRabbitTransaction.terminalId = TID;
                        // The host response code goes into hostRespMessage. response_text is not
                        // sent and only reaches the receipt below.
                        reqSaveEDCRabbitTransaction.hostRespMessage = resp_code;
                        reqSaveEDCRabbitTransaction.invoiceNumber = invoiceNumber;
                        reqSaveEDCRabbitTransaction.merchantId = merchantId;
                        reqSaveEDCRabbitTransaction.merchantNameAddress = merchant_name_add;
                        reqSaveEDCRabbitTransaction.rabbitCardNo = rabbitCardNo;
                        reqSaveEDCRabbitTransaction.readerId = readerId;
                        reqSaveEDCRabbitTransaction.traceId = traceId;

                        // When no date is given, the field keeps the request model's default value
                        // instead of being assigned.
                        if (transactionDate.HasValue)
                        {
                            reqSaveEDCRabbitTransaction.transactionDate = transactionDate.Value;
                        }

                        json = Newtonsoft.Json.JsonConvert.SerializeObject(reqSaveEDCRabbitTransaction);
                        string url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveEDCTran";
                        string webAPI = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                        var saveRabbitTransRs = (SaveEDCRabbitTransactionRs)Newtonsoft.Json.JsonConvert.DeserializeObject(webAPI, typeof(SaveEDCRabbitTransactionRs));
                        // A null deserialization result and any status other than the string "200"
                        // are both failures. statusDesc becomes the logged message, and it is null
                        // when the response itself was null.
                        if (saveRabbitTransRs == null || !"200".Equals(saveRabbitTransRs.statusCode))
                        {
                            throw new Exception(saveRabbitTransRs?.statusDesc);
                        }

                        // Second step: tells the API that the request identified by reqId and the
                        // terminal's transaction ID has been processed, stamped with local time.
                        UpdateEDCRabbitRq reqUpdateEDCRabbit = new UpdateEDCRabbitRq();
                        reqUpdateEDCRabbit.branchId = Master.oProfile.branchId;
                        reqUpdateEDCRabbit.requestId = reqId;
                        reqUpdateEDCRabbit.transactionId = transactionEDC;
                        reqUpdateEDCRabbit.processed = true;
                        reqUpdateEDCRabbit.processedDate = DateTime.Now;

                        json = Newtonsoft.Json.JsonConvert.SerializeObject(reqUpdateEDCRabbit);
                        url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/UpdateEDCRabbitReq";
                        // This one is sent through PutWebApiHelper, unlike the save above, which
                        // used WebApiHelper.
                        webAPI = webutil.PutWebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                        var updateEDCRabbitRs = (UpdateEDCRabbitRs)Newtonsoft.Json.JsonConvert.DeserializeObject(webAPI, typeof(UpdateEDCRabbitRs));
                        if (updateEDCRabbitRs == null || !"200".Equals(updateEDCRabbitRs.statusCode))
                        {
                            throw new Exception(updateEDCRabbitRs?.statusDesc);
                        }

                        // Reached only after both calls succeed. Code that later reads
                        // Master.oReceipt sees the paid amount and the terminal details.
                        Master.oReceipt.receive = amount;
                        Master.oReceipt.edc_rabbit_status_id = status;
                        Master.oReceipt.edc_rabbit_response_text = response_text;
                        Master.oReceipt.edc_rabbit_card_number = cardNumber;
                        Master.oReceipt.edc_rabbit_invoice_number = invoiceNumber;
                        Master.oReceipt.edc_rabbit_terminal_id = TID;
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("oEDCRabbit_Purchased Error : " + ex?.ToString());
            }

            return result;
        }

        /// <summary>
        /// Opens a payment request at the gateway and returns its raw response text, or an empty
        /// string when anything throws, including a null counterId. The JSON body is built by
        /// string concatenation. counterId is left-padded with zeros to three characters, so "7"
        /// becomes "007" while "1234" stays as it is. amount is inserted unquoted, so it must
        /// already be a valid JSON number such as 150.50.
        /// </summary>
        public string GetEDCRabbitTrans(string branchId, string counterId, string reqId, string amount, string PaymentMethod)
        {
            string str = "";

            try
            {
                string json = "{\r\n                                                          \"branchId\": \"" + branchId + "\",\r\n                                                          \"counterId\": \"" + counterId.PadLeft(3, '0') + "\",\r\n                                                          \"receiptId\": \"" + reqId + "\",\r\n                                                          \"amount\": " + amount + ",\r\n                                                          \"payementMethod\": \"" + PaymentMethod + "\",\r\n                                                          \"paymentMethod\": \"" + PaymentMethod + "\" }";
                log.Info("Get EDC Transaction Id| Send Request: " + json);
                string url = "https://pmgw.paygateway.example/edcpay/edc_payment/request_payment";
                using (WebAPIUtil webutil = new WebAPIUtil())
                {
                    using (Config config = new Config())
                    {
                        // Authenticates with getAppID and getAppKey, not the serverless pair used
                        // by SaveEDCRabbitTransaction.
                        str = webutil.WebApiHelper(url, json, config.getAppID(), config.getAppKey());
                    }
                }
            }
            catch (Exception)
            {
            }

            return str;
        }

        /// <summary>
        /// Asks the payment gateway for the status of an EDC payment; the gateway's base address
        /// comes from Config rather than from app settings. On any exception the error is logged
        /// and its message shown in a MessageBox. The caller then receives the empty model created
        /// at the start instead of a deserialized reply.
        /// </summary>
        public ResCheckEDCTransactionPaymentGatewayModel EDCTransactionPaymentGateway(ReqCheckEDCTransactionPaymentGatewayModel input)
        {
            ResCheckEDCTransactionPaymentGatewayModel cliResult = new ResCheckEDCTransactionPaymentGatewayModel();

            try
            {
                string json = string.Empty;
                string url = string.Empty;

                using (WebAPIUtil webutil = new WebAPIUtil())
                {
                    using (Config config = new Config())
                    {
                        json = string.Empty;
                        json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                        url = config.getWebAPIPaymentGatewayAddress() + "/edcpay/edc_payment/payment_stauts";
                        log.Info("EDCTransactionPaymentGateway Url : " + url);
                        string result = webutil.WebApiHelper(url, json, config.getAppID(), config.getAppKey());
                        // Replaces the empty default with the deserialized reply.
                        cliResult = (ResCheckEDCTransactionPaymentGatewayModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResCheckEDCTransactionPaymentGatewayModel));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("EDCTransactionPaymentGateway Error: " + ex?.ToString());
                MessageBox.Show(ex.Message);
            }

            return cliResult;
        }        
    }
}
