/*
 * Exposes the remote EDI operations as methods on a SOAP client proxy, each with a blocking form
 * and an event-based asynchronous form. A blocking call passes its arguments, in declared order,
 * to the inherited Invoke. Invoke sends them as a document/literal wrapped request in the
 * JALRATRO_EDI namespace and returns the decoded reply, whose first element is cast to string[] or
 * OutputParameter. An asynchronous call creates its operation's SendOrPostCallback on first use,
 * keeps it in a field, and hands it to InvokeAsync. When the call ends, that callback repackages
 * the InvokeCompletedEventArgs into the operation's own event args and raises the matching
 * Completed event. A private helper tests whether a URL names localhost on a high port.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace WinPos.PosWebService {
    public partial class EdiServices : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Posts the items of one consignment: items and pkg go as two arrays inside the wrapped
        /// request element, beside the reference, consignment number, payer and login strings. The
        /// SOAP action and namespaces come from this attribute, so the action text must match what
        /// the service expects. IsNullable=true on the arrays writes a null array as an element
        /// marked xsi:nil rather than leaving it out. The int items of pkg are declared
        /// non-nullable, and the reply is read as a string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_POST_ConNoteItems", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] RALRIVEX_POST_ConNoteItems([System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")] string[] items, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)] int[] pkg, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ref_code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string consignmentNo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string payerid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string user, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass) {
            // Invoke finds this method's SOAP metadata by the name string and binds the array to
            // the parameters by position. The string therefore has to equal the C# method name,
            // and the values must follow the declared parameter order; swapping two entries would
            // put values into the wrong XML elements. The call blocks the caller until the reply
            // arrives, and a SOAP fault surfaces as a SoapException.
            object[] results = this.Invoke("RALRIVEX_POST_ConNoteItems", new object[] {
                        items,
                        pkg,
                        ref_code,
                        consignmentNo,
                        payerid,
                        user,
                        pass});
            // results[0] holds the decoded return value; if the service answers with a nil element
            // it is null, and the cast passes that null on instead of throwing.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state, so the Completed event later reports UserState as null.
        /// </summary>
        public void RALRIVEX_POST_ConNoteItemsAsync(string[] items, int[] pkg, string ref_code, string consignmentNo, string payerid, string user, string pass) {
            this.RALRIVEX_POST_ConNoteItemsAsync(items, pkg, ref_code, consignmentNo, payerid, user, pass, null);
        }
        
        /// <summary>
        /// Starts the same request without blocking; the outcome is delivered only through the
        /// RALRIVEX_POST_ConNoteItemsCompleted event.
        /// </summary>
        public void RALRIVEX_POST_ConNoteItemsAsync(string[] items, int[] pkg, string ref_code, string consignmentNo, string payerid, string user, string pass, object userState) {
            // The delegate is built on the first asynchronous call and then reused from the field,
            // so later calls allocate no new callback and InvokeAsync is never handed a null one.
            if ((this.RALRIVEX_POST_ConNoteItemsOperationCompleted == null)) {
                this.RALRIVEX_POST_ConNoteItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_POST_ConNoteItemsOperationCompleted);
            }
            // InvokeAsync returns at once and runs the request in the background. The callback is
            // later posted through the synchronization context captured here, so a call started on
            // a UI thread completes on that thread. A non-null userState must not be shared by two
            // calls that are still outstanding.
            this.InvokeAsync("RALRIVEX_POST_ConNoteItems", new object[] {
                        items,
                        pkg,
                        ref_code,
                        consignmentNo,
                        payerid,
                        user,
                        pass}, this.RALRIVEX_POST_ConNoteItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous call ends, whether it succeeded, failed or was cancelled.
        /// With no subscriber the result, including any error, is dropped; a failure is not thrown
        /// here but carried in the Error property.
        /// </summary>
        private void OnRALRIVEX_POST_ConNoteItemsOperationCompleted(object arg) {
            if ((this.RALRIVEX_POST_ConNoteItemsCompleted != null)) {
                // InvokeAsync always supplies an InvokeCompletedEventArgs to this callback, so the
                // cast holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation-specific args, so handlers see exactly what InvokeAsync reported.
                this.RALRIVEX_POST_ConNoteItemsCompleted(this, new RALRIVEX_POST_ConNoteItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        
        /// <summary>
        /// Asks the service to delete the shipment named by consignmentNo, authenticated by the
        /// payer id and the user and pass strings, which are sent as ordinary body elements. Any of
        /// the four strings may be null, in which case it is written as a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_POST_DeleteShipment", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] RALRIVEX_POST_DeleteShipment([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string consignmentNo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string payerid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string user, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass) {
            // The array order mirrors the parameter list: consignment, payer, user, pass.
            object[] results = this.Invoke("RALRIVEX_POST_DeleteShipment", new object[] {
                        consignmentNo,
                        payerid,
                        user,
                        pass});
            // A nil reply gives a null array here rather than an empty one, so callers must handle
            // both.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the full overload with no user state.
        /// </summary>
        public void RALRIVEX_POST_DeleteShipmentAsync(string consignmentNo, string payerid, string user, string pass) {
            this.RALRIVEX_POST_DeleteShipmentAsync(consignmentNo, payerid, user, pass, null);
        }
        
        /// <summary>
        /// Same pattern as the other asynchronous starters: the result arrives only through
        /// RALRIVEX_POST_DeleteShipmentCompleted.
        /// </summary>
        public void RALRIVEX_POST_DeleteShipmentAsync(string consignmentNo, string payerid, string user, string pass, object userState) {
            // Creates the callback once and keeps it for later delete calls.
            if ((this.RALRIVEX_POST_DeleteShipmentOperationCompleted == null)) {
                this.RALRIVEX_POST_DeleteShipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_POST_DeleteShipmentOperationCompleted);
            }
            // The request runs in the background, and this method returns before the server has
            // answered.
            this.InvokeAsync("RALRIVEX_POST_DeleteShipment", new object[] {
                        consignmentNo,
                        payerid,
                        user,
                        pass}, this.RALRIVEX_POST_DeleteShipmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the delete event only when a handler is attached; otherwise the outcome is lost.
        /// </summary>
        private void OnRALRIVEX_POST_DeleteShipmentOperationCompleted(object arg) {
            // If nobody listens, an error from the delete call is discarded as well.
            if ((this.RALRIVEX_POST_DeleteShipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_POST_DeleteShipmentCompleted(this, new RALRIVEX_POST_DeleteShipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Registers or sends merchant details: sixteen string fields covering names in two
        /// languages, two address lines, zip code, country, phone numbers, email, contact person
        /// and a remark, followed by the payer and login strings. Each is nullable, so a null
        /// becomes an xsi:nil element instead of an omitted one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_POST_Merchant", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] RALRIVEX_POST_Merchant([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_TH_Name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_EN_Name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Address1, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Address2, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Zipcode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Country, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Telephone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Mobile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Fax, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Email, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Merchant_Contact, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Remark, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string payerid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string user, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass) {
            // Sixteen values must stay in exactly the declared order; because all are strings, a
            // swap would compile and silently send data under the wrong element name.
            object[] results = this.Invoke("RALRIVEX_POST_Merchant", new object[] {
                        Merchant_id,
                        Merchant_TH_Name,
                        Merchant_EN_Name,
                        Merchant_Address1,
                        Merchant_Address2,
                        Merchant_Zipcode,
                        Merchant_Country,
                        Merchant_Telephone,
                        Merchant_Mobile,
                        Merchant_Fax,
                        Merchant_Email,
                        Merchant_Contact,
                        Remark,
                        payerid,
                        user,
                        pass});
            // The reply array is returned as decoded; its contents are defined by the service.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Forwards all sixteen merchant values with a null user state.
        /// </summary>
        public void RALRIVEX_POST_MerchantAsync(string Merchant_id, string Merchant_TH_Name, string Merchant_EN_Name, string Merchant_Address1, string Merchant_Address2, string Merchant_Zipcode, string Merchant_Country, string Merchant_Telephone, string Merchant_Mobile, string Merchant_Fax, string Merchant_Email, string Merchant_Contact, string Remark, string payerid, string user, string pass) {
            this.RALRIVEX_POST_MerchantAsync(Merchant_id, Merchant_TH_Name, Merchant_EN_Name, Merchant_Address1, Merchant_Address2, Merchant_Zipcode, Merchant_Country, Merchant_Telephone, Merchant_Mobile, Merchant_Fax, Merchant_Email, Merchant_Contact, Remark, payerid, user, pass, null);
        }
        
        /// <summary>
        /// Non-blocking form of the merchant call; listen to RALRIVEX_POST_MerchantCompleted for
        /// the outcome.
        /// </summary>
        public void RALRIVEX_POST_MerchantAsync(string Merchant_id, string Merchant_TH_Name, string Merchant_EN_Name, string Merchant_Address1, string Merchant_Address2, string Merchant_Zipcode, string Merchant_Country, string Merchant_Telephone, string Merchant_Mobile, string Merchant_Fax, string Merchant_Email, string Merchant_Contact, string Remark, string payerid, string user, string pass, object userState) {
            // The merchant callback is created lazily and shared by every later merchant call on
            // this instance.
            if ((this.RALRIVEX_POST_MerchantOperationCompleted == null)) {
                this.RALRIVEX_POST_MerchantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_POST_MerchantOperationCompleted);
            }
            // The argument order here must match the blocking method's parameters, because
            // InvokeAsync reads that method's metadata by name.
            this.InvokeAsync("RALRIVEX_POST_Merchant", new object[] {
                        Merchant_id,
                        Merchant_TH_Name,
                        Merchant_EN_Name,
                        Merchant_Address1,
                        Merchant_Address2,
                        Merchant_Zipcode,
                        Merchant_Country,
                        Merchant_Telephone,
                        Merchant_Mobile,
                        Merchant_Fax,
                        Merchant_Email,
                        Merchant_Contact,
                        Remark,
                        payerid,
                        user,
                        pass}, this.RALRIVEX_POST_MerchantOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completed merchant call for subscribers and does nothing when none are
        /// attached.
        /// </summary>
        private void OnRALRIVEX_POST_MerchantOperationCompleted(object arg) {
            // Checking for subscribers first avoids building event args that nobody would receive.
            if ((this.RALRIVEX_POST_MerchantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_POST_MerchantCompleted(this, new RALRIVEX_POST_MerchantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one shipment as a flat list of sender, recipient and charge fields. Four
        /// value-type fields, declare_value, COD_Amount, recipient_ID and package, each have an
        /// XmlIgnore bool partner ending in Specified. The serializer writes a value's element only
        /// when its partner is true. For example, declare_value 0 with declare_valueSpecified false
        /// sends no declare_value element, while 0 with true sends an element holding 0. The string
        /// fields use nil elements instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_POST_Shipment", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] RALRIVEX_POST_Shipment([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string senderid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ref_no, double declare_value, [System.Xml.Serialization.XmlIgnoreAttribute()] bool declare_valueSpecified, double COD_Amount, [System.Xml.Serialization.XmlIgnoreAttribute()] bool COD_AmountSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_add1, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_add2, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_email, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_telephone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_mobile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_fax, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_zipcode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sender_contact_person, int recipient_ID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool recipient_IDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_add1, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_add2, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_email, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_telephone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_mobile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_fax, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_zipcode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recipient_contact_person, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string service_code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string remark, int package, [System.Xml.Serialization.XmlIgnoreAttribute()] bool packageSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string payerid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string user, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass) {
            // Each Specified flag occupies its own slot right after its value, matching the
            // parameter list. Although the flags never appear as elements, removing one would
            // shift every later value by one position.
            object[] results = this.Invoke("RALRIVEX_POST_Shipment", new object[] {
                        senderid,
                        ref_no,
                        declare_value,
                        declare_valueSpecified,
                        COD_Amount,
                        COD_AmountSpecified,
                        sender_name,
                        sender_add1,
                        sender_add2,
                        sender_email,
                        sender_telephone,
                        sender_mobile,
                        sender_fax,
                        sender_zipcode,
                        sender_contact_person,
                        recipient_ID,
                        recipient_IDSpecified,
                        recipient_name,
                        recipient_add1,
                        recipient_add2,
                        recipient_email,
                        recipient_telephone,
                        recipient_mobile,
                        recipient_fax,
                        recipient_zipcode,
                        recipient_contact_person,
                        service_code,
                        remark,
                        package,
                        packageSpecified,
                        payerid,
                        user,
                        pass});
            // The decoded string array is returned as the server sent it, or null for a nil reply.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Passes all thirty-three shipment values through with a null user state.
        /// </summary>
        public void RALRIVEX_POST_ShipmentAsync(string senderid, string ref_no, double declare_value, bool declare_valueSpecified, double COD_Amount, bool COD_AmountSpecified, string sender_name, string sender_add1, string sender_add2, string sender_email, string sender_telephone, string sender_mobile, string sender_fax, string sender_zipcode, string sender_contact_person, int recipient_ID, bool recipient_IDSpecified, string recipient_name, string recipient_add1, string recipient_add2, string recipient_email, string recipient_telephone, string recipient_mobile, string recipient_fax, string recipient_zipcode, string recipient_contact_person, string service_code, string remark, int package, bool packageSpecified, string payerid, string user, string pass) {
            this.RALRIVEX_POST_ShipmentAsync(senderid, ref_no, declare_value, declare_valueSpecified, COD_Amount, COD_AmountSpecified, sender_name, sender_add1, sender_add2, sender_email, sender_telephone, sender_mobile, sender_fax, sender_zipcode, sender_contact_person, recipient_ID, recipient_IDSpecified, recipient_name, recipient_add1, recipient_add2, recipient_email, recipient_telephone, recipient_mobile, recipient_fax, recipient_zipcode, recipient_contact_person, service_code, remark, package, packageSpecified, payerid, user, pass, null);
        }
        
        /// <summary>
        /// Non-blocking form of the shipment call; the Specified flags behave exactly as in the
        /// blocking method.
        /// </summary>
        public void RALRIVEX_POST_ShipmentAsync(string senderid, string ref_no, double declare_value, bool declare_valueSpecified, double COD_Amount, bool COD_AmountSpecified, string sender_name, string sender_add1, string sender_add2, string sender_email, string sender_telephone, string sender_mobile, string sender_fax, string sender_zipcode, string sender_contact_person, int recipient_ID, bool recipient_IDSpecified, string recipient_name, string recipient_add1, string recipient_add2, string recipient_email, string recipient_telephone, string recipient_mobile, string recipient_fax, string recipient_zipcode, string recipient_contact_person, string service_code, string remark, int package, bool packageSpecified, string payerid, string user, string pass, object userState) {
            // The callback for shipment calls is built once and reused.
            if ((this.RALRIVEX_POST_ShipmentOperationCompleted == null)) {
                this.RALRIVEX_POST_ShipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_POST_ShipmentOperationCompleted);
            }
            // The value order here has to match the blocking method's declared parameters, flags
            // included.
            this.InvokeAsync("RALRIVEX_POST_Shipment", new object[] {
                        senderid,
                        ref_no,
                        declare_value,
                        declare_valueSpecified,
                        COD_Amount,
                        COD_AmountSpecified,
                        sender_name,
                        sender_add1,
                        sender_add2,
                        sender_email,
                        sender_telephone,
                        sender_mobile,
                        sender_fax,
                        sender_zipcode,
                        sender_contact_person,
                        recipient_ID,
                        recipient_IDSpecified,
                        recipient_name,
                        recipient_add1,
                        recipient_add2,
                        recipient_email,
                        recipient_telephone,
                        recipient_mobile,
                        recipient_fax,
                        recipient_zipcode,
                        recipient_contact_person,
                        service_code,
                        remark,
                        package,
                        packageSpecified,
                        payerid,
                        user,
                        pass}, this.RALRIVEX_POST_ShipmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the finished shipment call to RALRIVEX_POST_ShipmentCompleted subscribers, if
        /// there are any.
        /// </summary>
        private void OnRALRIVEX_POST_ShipmentOperationCompleted(object arg) {
            // Without subscribers the completion, and any error it holds, is dropped.
            if ((this.RALRIVEX_POST_ShipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_POST_ShipmentCompleted(this, new RALRIVEX_POST_ShipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Posts a batch of Detail objects in one request. Each array item is written as an element
        /// in the data-contract namespace named in the attribute, while the reply items use the
        /// arrays namespace. Detail's XML shape is decided by its own public members and
        /// serialization attributes. A null batch is sent as a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_POST_Shipments_XML", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] RALRIVEX_POST_Shipments_XML([System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")] Detail[] xmlformat, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string payerid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string user, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass) {
            // The batch goes first, then payer, user and pass, matching the declared order.
            object[] results = this.Invoke("RALRIVEX_POST_Shipments_XML", new object[] {
                        xmlformat,
                        payerid,
                        user,
                        pass});
            // Like the other posting calls, the result is a string array or null.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Starts the batch call with no user state.
        /// </summary>
        public void RALRIVEX_POST_Shipments_XMLAsync(Detail[] xmlformat, string payerid, string user, string pass) {
            this.RALRIVEX_POST_Shipments_XMLAsync(xmlformat, payerid, user, pass, null);
        }
        
        /// <summary>
        /// Non-blocking form of the batch post; the result comes through
        /// RALRIVEX_POST_Shipments_XMLCompleted.
        /// </summary>
        public void RALRIVEX_POST_Shipments_XMLAsync(Detail[] xmlformat, string payerid, string user, string pass, object userState) {
            // The batch callback is created on first use only.
            if ((this.RALRIVEX_POST_Shipments_XMLOperationCompleted == null)) {
                this.RALRIVEX_POST_Shipments_XMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_POST_Shipments_XMLOperationCompleted);
            }
            // Returns immediately; the Detail array is serialized when the background request is
            // sent.
            this.InvokeAsync("RALRIVEX_POST_Shipments_XML", new object[] {
                        xmlformat,
                        payerid,
                        user,
                        pass}, this.RALRIVEX_POST_Shipments_XMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the batch completion event when a handler is present.
        /// </summary>
        private void OnRALRIVEX_POST_Shipments_XMLOperationCompleted(object arg) {
            // An unobserved failure in the batch call is not reported anywhere else.
            if ((this.RALRIVEX_POST_Shipments_XMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_POST_Shipments_XMLCompleted(this, new RALRIVEX_POST_Shipments_XMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the string-array posting calls, this operation takes one Consigmnet_License_Plate
        /// object and returns one OutputParameter. The object travels under the element name
        /// InputParameter, taken from the parameter name. A null argument is written as a nil
        /// element because of IsNullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_ConsignmentLicensePlate", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OutputParameter RALRIVEX_HUB_ConsignmentLicensePlate([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Consigmnet_License_Plate InputParameter) {
            // The single object is wrapped in a one-slot array for Invoke.
            object[] results = this.Invoke("RALRIVEX_HUB_ConsignmentLicensePlate", new object[] {
                        InputParameter});
            // A nil reply makes this cast return null, so callers must check before reading fields
            // of the OutputParameter.
            return ((OutputParameter)(results[0]));
        }
        
        /// <summary>
        /// Starts the license-plate call without a user state.
        /// </summary>
        public void RALRIVEX_HUB_ConsignmentLicensePlateAsync(Consigmnet_License_Plate InputParameter) {
            this.RALRIVEX_HUB_ConsignmentLicensePlateAsync(InputParameter, null);
        }
        
        /// <summary>
        /// Non-blocking form; the OutputParameter arrives through
        /// RALRIVEX_HUB_ConsignmentLicensePlateCompleted.
        /// </summary>
        public void RALRIVEX_HUB_ConsignmentLicensePlateAsync(Consigmnet_License_Plate InputParameter, object userState) {
            if ((this.RALRIVEX_HUB_ConsignmentLicensePlateOperationCompleted == null)) {
                this.RALRIVEX_HUB_ConsignmentLicensePlateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_ConsignmentLicensePlateOperationCompleted);
            }
            // The request object is captured now and serialized when the background call runs, so
            // changes made to it before then may be what gets sent.
            this.InvokeAsync("RALRIVEX_HUB_ConsignmentLicensePlate", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_ConsignmentLicensePlateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished license-plate call to subscribers.
        /// </summary>
        private void OnRALRIVEX_HUB_ConsignmentLicensePlateOperationCompleted(object arg) {
            if ((this.RALRIVEX_HUB_ConsignmentLicensePlateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_HUB_ConsignmentLicensePlateCompleted(this, new RALRIVEX_HUB_ConsignmentLicensePlateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a package record, typed as RALRIVEX_HUB_Consignment_Package, under the element
        /// name InputParameter and returns the shared OutputParameter reply type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_Consignment_Package", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OutputParameter RALRIVEX_HUB_Consignment_Package([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_HUB_Consignment_Package InputParameter) {
            // The operation name passed here is also how Invoke finds the attribute above, so both
            // must change together.
            object[] results = this.Invoke("RALRIVEX_HUB_Consignment_Package", new object[] {
                        InputParameter});
            // Returns null when the service replies with a nil element.
            return ((OutputParameter)(results[0]));
        }
        
        /// <summary>
        /// Package call with a null user state.
        /// </summary>
        public void RALRIVEX_HUB_Consignment_PackageAsync(RALRIVEX_HUB_Consignment_Package InputParameter) {
            this.RALRIVEX_HUB_Consignment_PackageAsync(InputParameter, null);
        }
        
        /// <summary>
        /// Background form of the package call; subscribe to
        /// RALRIVEX_HUB_Consignment_PackageCompleted before calling, or the result is lost.
        /// </summary>
        public void RALRIVEX_HUB_Consignment_PackageAsync(RALRIVEX_HUB_Consignment_Package InputParameter, object userState) {
            // The package callback is created once per client instance.
            if ((this.RALRIVEX_HUB_Consignment_PackageOperationCompleted == null)) {
                this.RALRIVEX_HUB_Consignment_PackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_Consignment_PackageOperationCompleted);
            }
            // Starts the request and returns before any reply.
            this.InvokeAsync("RALRIVEX_HUB_Consignment_Package", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_Consignment_PackageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the package completion event only if someone is subscribed.
        /// </summary>
        private void OnRALRIVEX_HUB_Consignment_PackageOperationCompleted(object arg) {
            if ((this.RALRIVEX_HUB_Consignment_PackageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_HUB_Consignment_PackageCompleted(this, new RALRIVEX_HUB_Consignment_PackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a Consignment_Signature_input object and returns an OutputParameter. It uses the
        /// same single-object, wrapped-literal pattern as the other OutputParameter calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_Consignment_Signature", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OutputParameter RALRIVEX_Consignment_Signature([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Consignment_Signature_input InputParameter) {
            // The request element keeps the parameter name InputParameter.
            object[] results = this.Invoke("RALRIVEX_Consignment_Signature", new object[] {
                        InputParameter});
            // The decoded reply object, or null for a nil element.
            return ((OutputParameter)(results[0]));
        }
        
        /// <summary>
        /// Signature call with no user state.
        /// </summary>
        public void RALRIVEX_Consignment_SignatureAsync(Consignment_Signature_input InputParameter) {
            this.RALRIVEX_Consignment_SignatureAsync(InputParameter, null);
        }
        
        /// <summary>
        /// Non-blocking signature upload; the outcome comes through
        /// RALRIVEX_Consignment_SignatureCompleted.
        /// </summary>
        public void RALRIVEX_Consignment_SignatureAsync(Consignment_Signature_input InputParameter, object userState) {
            // The callback is built lazily and then reused.
            if ((this.RALRIVEX_Consignment_SignatureOperationCompleted == null)) {
                this.RALRIVEX_Consignment_SignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_Consignment_SignatureOperationCompleted);
            }
            // Returns at once, and the upload runs in the background.
            this.InvokeAsync("RALRIVEX_Consignment_Signature", new object[] {
                        InputParameter}, this.RALRIVEX_Consignment_SignatureOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the finished signature call, including any Error, to subscribers.
        /// </summary>
        private void OnRALRIVEX_Consignment_SignatureOperationCompleted(object arg) {
            if ((this.RALRIVEX_Consignment_SignatureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_Consignment_SignatureCompleted(this, new RALRIVEX_Consignment_SignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a Consignment_Picture_input object and returns an OutputParameter, following the
        /// same single-object pattern as the signature call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_Consignment_Picture", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OutputParameter RALRIVEX_Consignment_Picture([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Consignment_Picture_input InputParameter) {
            // The name string must match the method name for Invoke to find this method's SOAP
            // settings.
            object[] results = this.Invoke("RALRIVEX_Consignment_Picture", new object[] {
                        InputParameter});
            // Callers should be ready for a null result when the reply element is nil.
            return ((OutputParameter)(results[0]));
        }
        
        /// <summary>
        /// Picture call with a null user state.
        /// </summary>
        public void RALRIVEX_Consignment_PictureAsync(Consignment_Picture_input InputParameter) {
            this.RALRIVEX_Consignment_PictureAsync(InputParameter, null);
        }
        
        /// <summary>
        /// Non-blocking form; the result arrives through RALRIVEX_Consignment_PictureCompleted.
        /// </summary>
        public void RALRIVEX_Consignment_PictureAsync(Consignment_Picture_input InputParameter, object userState) {
            // The shared picture callback is created on first use.
            if ((this.RALRIVEX_Consignment_PictureOperationCompleted == null)) {
                this.RALRIVEX_Consignment_PictureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_Consignment_PictureOperationCompleted);
            }
            // The request is queued, and this method does not wait for the upload.
            this.InvokeAsync("RALRIVEX_Consignment_Picture", new object[] {
                        InputParameter}, this.RALRIVEX_Consignment_PictureOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the picture completion event when handlers are attached.
        /// </summary>
        private void OnRALRIVEX_Consignment_PictureOperationCompleted(object arg) {
            if ((this.RALRIVEX_Consignment_PictureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_Consignment_PictureCompleted(this, new RALRIVEX_Consignment_PictureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a RALRIVEX_Status_Sync_By_Route request object and returns an OutputParameter. The
        /// request and reply namespaces are the same JALRATRO_EDI ones used by the other calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_Status_Sync_By_Route", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OutputParameter RALRIVEX_Status_Sync_By_Route([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Status_Sync_By_Route InputParameter) {
            // A single-slot argument array, matching the one declared parameter.
            object[] results = this.Invoke("RALRIVEX_Status_Sync_By_Route", new object[] {
                        InputParameter});
            // Null when the service replies with a nil element.
            return ((OutputParameter)(results[0]));
        }
        
        /// <summary>
        /// Route status sync with no user state.
        /// </summary>
        public void RALRIVEX_Status_Sync_By_RouteAsync(RALRIVEX_Status_Sync_By_Route InputParameter) {
            this.RALRIVEX_Status_Sync_By_RouteAsync(InputParameter, null);
        }
        
        /// <summary>
        /// Background form of the route sync; its result comes through
        /// RALRIVEX_Status_Sync_By_RouteCompleted.
        /// </summary>
        public void RALRIVEX_Status_Sync_By_RouteAsync(RALRIVEX_Status_Sync_By_Route InputParameter, object userState) {
            // The route-sync callback is created once and kept.
            if ((this.RALRIVEX_Status_Sync_By_RouteOperationCompleted == null)) {
                this.RALRIVEX_Status_Sync_By_RouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_Status_Sync_By_RouteOperationCompleted);
            }
            // Returns before the server answers.
            this.InvokeAsync("RALRIVEX_Status_Sync_By_Route", new object[] {
                        InputParameter}, this.RALRIVEX_Status_Sync_By_RouteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished route sync to subscribers, or drops it when there are none.
        /// </summary>
        private void OnRALRIVEX_Status_Sync_By_RouteOperationCompleted(object arg) {
            if ((this.RALRIVEX_Status_Sync_By_RouteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_Status_Sync_By_RouteCompleted(this, new RALRIVEX_Status_Sync_By_RouteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a RALRIVEX_Topup_Sync_Input object and returns the shared OutputParameter shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_Topup_Sync", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OutputParameter RALRIVEX_Topup_Sync([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Topup_Sync_Input InputParameter) {
            // As with the other single-object calls, the blocking Invoke returns the decoded reply
            // in slot zero.
            object[] results = this.Invoke("RALRIVEX_Topup_Sync", new object[] {
                        InputParameter});
            // A nil reply element yields null instead of an OutputParameter instance.
            return ((OutputParameter)(results[0]));
        }
        
        /// <summary>
        /// Top-up sync with a null user state.
        /// </summary>
        public void RALRIVEX_Topup_SyncAsync(RALRIVEX_Topup_Sync_Input InputParameter) {
            this.RALRIVEX_Topup_SyncAsync(InputParameter, null);
        }
        
        /// <summary>
        /// Non-blocking top-up sync; listen to RALRIVEX_Topup_SyncCompleted for the outcome.
        /// </summary>
        public void RALRIVEX_Topup_SyncAsync(RALRIVEX_Topup_Sync_Input InputParameter, object userState) {
            // The top-up callback is built on the first asynchronous call only.
            if ((this.RALRIVEX_Topup_SyncOperationCompleted == null)) {
                this.RALRIVEX_Topup_SyncOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_Topup_SyncOperationCompleted);
            }
            // Queues the request and returns at once.
            this.InvokeAsync("RALRIVEX_Topup_Sync", new object[] {
                        InputParameter}, this.RALRIVEX_Topup_SyncOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the top-up completion event; without a subscriber, any error is discarded.
        /// </summary>
        private void OnRALRIVEX_Topup_SyncOperationCompleted(object arg) {
            if ((this.RALRIVEX_Topup_SyncCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RALRIVEX_Topup_SyncCompleted(this, new RALRIVEX_Topup_SyncCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // A null or empty string yields false before any parsing happens.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // The Uri constructor throws for a relative or malformed string, so such input raises
            // an exception rather than returning false.
            System.Uri wsUri = new System.Uri(url);
            // Both conditions must hold; the host comparison ignores case, so LOCALHOST also
            // matches.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Any other host or a port below 1024 falls through to false.
            return false;
        }
    }
}
