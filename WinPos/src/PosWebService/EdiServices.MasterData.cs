/*
 * Client calls to a SOAP service for master-data lookups (district, sub-district, DC, route,
 * operation area) and a consignment service query, along with the Completed events for many more
 * operations of the same service. Each operation has a blocking method that passes its single
 * input object to the base class Invoke and casts the first result. It also has two Async
 * overloads that pass the same operation name to InvokeAsync along with a completion callback
 * created on first use. When the background call ends, that callback copies the base class's
 * InvokeCompletedEventArgs into the operation's own event args and raises its Completed event if
 * anyone has subscribed. The name string in each Invoke and InvokeAsync call must equal the C#
 * method name, because the base class finds the attribute-driven SOAP metadata by that name.
 */
namespace WinPos.PosWebService {
    public partial class EdiServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// For the operations implemented in this file, the Completed event is raised from the
        /// completion callback on the synchronization context the Async call captured, so a handler
        /// runs on the thread context that started the call, such as a UI thread.
        /// </summary>
        public event RALRIVEX_MHUB_UNSOP_BY_BARCODE_CAGECompletedEventHandler RALRIVEX_MHUB_UNSOP_BY_BARCODE_CAGECompleted;

        public event KESEDI_GET_MOBILE_STATUSCompletedEventHandler KESEDI_GET_MOBILE_STATUSCompleted;

        public event RALRIVEX_GET_CODC_LISTCompletedEventHandler RALRIVEX_GET_CODC_LISTCompleted;

        public event RALRIVEX_Add_Package_Detail_K_ONSITECompletedEventHandler RALRIVEX_Add_Package_Detail_K_ONSITECompleted;

        public event RALRIVEX_CHECK_BOOKING_FOR_SIPCompletedEventHandler RALRIVEX_CHECK_BOOKING_FOR_SIPCompleted;

        public event RALRIVEX_KLH_POST_LH_REGISTERCompletedEventHandler RALRIVEX_KLH_POST_LH_REGISTERCompleted;

        public event RALRIVEX_KLH_POST_LH_STAGINGCompletedEventHandler RALRIVEX_KLH_POST_LH_STAGINGCompleted;

        public event RALRIVEX_KLH_GET_TELSAVIA_BATCHCompletedEventHandler RALRIVEX_KLH_GET_TELSAVIA_BATCHCompleted;

        public event RALRIVEX_AUTO_WD_POST_DETAIL_PACKAGECompletedEventHandler RALRIVEX_AUTO_WD_POST_DETAIL_PACKAGECompleted;

        public event healthCompletedEventHandler healthCompleted;

        public event RALRIVEX_GET_SHIPMENT_DATACompletedEventHandler RALRIVEX_GET_SHIPMENT_DATACompleted;

        public event RALRIVEX_GET_SHIPMENT_PENDING_DATACompletedEventHandler RALRIVEX_GET_SHIPMENT_PENDING_DATACompleted;

        public event RALRIVEX_GET_Booking_StatusCompletedEventHandler RALRIVEX_GET_Booking_StatusCompleted;

        public event RALRIVEX_GET_Est_DateCompletedEventHandler RALRIVEX_GET_Est_DateCompleted;

        public event RALRIVEX_GET_Exist_ShipmentCompletedEventHandler RALRIVEX_GET_Exist_ShipmentCompleted;

        public event RALRIVEX_Connect_Sync_DROPCompletedEventHandler RALRIVEX_Connect_Sync_DROPCompleted;

        public event RALRIVEX_Update_Shipment_PackageCompletedEventHandler RALRIVEX_Update_Shipment_PackageCompleted;

        public event RALRIVEX_GET_MasterBSACompletedEventHandler RALRIVEX_GET_MasterBSACompleted;

        /// <summary>
        /// RALRIVEX_GET_MasterDCCompleted is a separate event from the
        /// RALRIVEX_HUB_GET_Master_DCCompleted event that the DC lookup below raises, so
        /// subscribing here does not observe those calls.
        /// </summary>
        public event RALRIVEX_GET_MasterDCCompletedEventHandler RALRIVEX_GET_MasterDCCompleted;

        public event RALRIVEX_GET_Consignment_ChargeCompletedEventHandler RALRIVEX_GET_Consignment_ChargeCompleted;

        public event RALRIVEX_GET_Facebook_ChargeCompletedEventHandler RALRIVEX_GET_Facebook_ChargeCompleted;

        public event RALRIVEX_Login_ADCompletedEventHandler RALRIVEX_Login_ADCompleted;

        public event RALRIVEX_Login_AD_ConnectCompletedEventHandler RALRIVEX_Login_AD_ConnectCompleted;

        public event RALRIVEX_GET_Pickup_ChargeCompletedEventHandler RALRIVEX_GET_Pickup_ChargeCompleted;

        public event RALRIVEX_GET_Delivery_ChargeCompletedEventHandler RALRIVEX_GET_Delivery_ChargeCompleted;

        public event RALRIVEX_Delete_ShipmentInfoCompletedEventHandler RALRIVEX_Delete_ShipmentInfoCompleted;

        public event RALRIVEX_Get_ShipmentInfoCompletedEventHandler RALRIVEX_Get_ShipmentInfoCompleted;

        public event RALRIVEX_GET_ConsignmentsCompletedEventHandler RALRIVEX_GET_ConsignmentsCompleted;

        public event RALRIVEX_Post_Send_SMSCompletedEventHandler RALRIVEX_Post_Send_SMSCompleted;

        public event RALRIVEX_Post_Package_Detail_STGCompletedEventHandler RALRIVEX_Post_Package_Detail_STGCompleted;

        public event RALRIVEX_Post_Package_Detail_STG_CONNECTCompletedEventHandler RALRIVEX_Post_Package_Detail_STG_CONNECTCompleted;

        public event RALRIVEX_Update_Consignment_PackageCompletedEventHandler RALRIVEX_Update_Consignment_PackageCompleted;

        public event RALRIVEX_GET_TOKENCompletedEventHandler RALRIVEX_GET_TOKENCompleted;

        public event RALRIVEX_JSON_GET_TOKENCompletedEventHandler RALRIVEX_JSON_GET_TOKENCompleted;

        public event RALRIVEX_GET_NEW_TOKENCompletedEventHandler RALRIVEX_GET_NEW_TOKENCompleted;

        public event RALRIVEX_GET_TOKENHashCompletedEventHandler RALRIVEX_GET_TOKENHashCompleted;

        public event RALRIVEX_GET_RouteCompletedEventHandler RALRIVEX_GET_RouteCompleted;

        public event RALRIVEX_GET_ShipmentCompletedEventHandler RALRIVEX_GET_ShipmentCompleted;

        public event RALRIVEX_GET_ShipmentSizeCompletedEventHandler RALRIVEX_GET_ShipmentSizeCompleted;

        public event RALRIVEX_GET_StatusShipmentsCompletedEventHandler RALRIVEX_GET_StatusShipmentsCompleted;

        public event RALRIVEX_GET_StatusShipments_XMLCompletedEventHandler RALRIVEX_GET_StatusShipments_XMLCompleted;

        public event RALRIVEX_POST_ApproveShipmentCompletedEventHandler RALRIVEX_POST_ApproveShipmentCompleted;

        public event RALRIVEX_POST_ConNoteItemsCompletedEventHandler RALRIVEX_POST_ConNoteItemsCompleted;

        public event RALRIVEX_POST_DeleteShipmentCompletedEventHandler RALRIVEX_POST_DeleteShipmentCompleted;

        public event RALRIVEX_POST_MerchantCompletedEventHandler RALRIVEX_POST_MerchantCompleted;

        public event RALRIVEX_POST_ShipmentCompletedEventHandler RALRIVEX_POST_ShipmentCompleted;

        public event RALRIVEX_POST_Shipments_XMLCompletedEventHandler RALRIVEX_POST_Shipments_XMLCompleted;

        public event RALRIVEX_HUB_ConsignmentLicensePlateCompletedEventHandler RALRIVEX_HUB_ConsignmentLicensePlateCompleted;

        public event RALRIVEX_HUB_Consignment_PackageCompletedEventHandler RALRIVEX_HUB_Consignment_PackageCompleted;

        public event RALRIVEX_Consignment_SignatureCompletedEventHandler RALRIVEX_Consignment_SignatureCompleted;

        public event RALRIVEX_Consignment_PictureCompletedEventHandler RALRIVEX_Consignment_PictureCompleted;

        public event RALRIVEX_Status_Sync_By_RouteCompletedEventHandler RALRIVEX_Status_Sync_By_RouteCompleted;

        public event RALRIVEX_Topup_SyncCompletedEventHandler RALRIVEX_Topup_SyncCompleted;

        public event RALRIVEX_GET_Master_Operation_AreaCompletedEventHandler RALRIVEX_GET_Master_Operation_AreaCompleted;

        public event RALRIVEX_HUB_Batch_StatusUpdateCompletedEventHandler RALRIVEX_HUB_Batch_StatusUpdateCompleted;

        public event RALRIVEX_HUB_Consignment_StatusUpdateCompletedEventHandler RALRIVEX_HUB_Consignment_StatusUpdateCompleted;

        public event RALRIVEX_PickupOrder_InfoCompletedEventHandler RALRIVEX_PickupOrder_InfoCompleted;

        public event RALRIVEX_EDI_BatchCompletedEventHandler RALRIVEX_EDI_BatchCompleted;

        public event RALRIVEX_ConsignmentStatusCompletedEventHandler RALRIVEX_ConsignmentStatusCompleted;

        public event RALRIVEX_BSD_ConsignmentStatusCompletedEventHandler RALRIVEX_BSD_ConsignmentStatusCompleted;

        public event RALRIVEX_PUP_PickupOrder_InfoCompletedEventHandler RALRIVEX_PUP_PickupOrder_InfoCompleted;

        public event RALRIVEX_PUP_PickupOrderStatusCompletedEventHandler RALRIVEX_PUP_PickupOrderStatusCompleted;

        public event RALRIVEX_EDI_Consignment_InfoCompletedEventHandler RALRIVEX_EDI_Consignment_InfoCompleted;

        public event RALRIVEX_EDI_ConsignmentStatusCompletedEventHandler RALRIVEX_EDI_ConsignmentStatusCompleted;

        public event RALRIVEX_Master_Operation_AreaCompletedEventHandler RALRIVEX_Master_Operation_AreaCompleted;

        public event RALRIVEX_HUB_GET_Reassigned_RouteCompletedEventHandler RALRIVEX_HUB_GET_Reassigned_RouteCompleted;

        public event RALRIVEX_HUB_POST_Reassigned_RouteCompletedEventHandler RALRIVEX_HUB_POST_Reassigned_RouteCompleted;

        public event RALRIVEX_HUB_Get_EDI_UserCompletedEventHandler RALRIVEX_HUB_Get_EDI_UserCompleted;

        public event RALRIVEX_POST_CONSIGNMENT_UPDATE_STATUSCompletedEventHandler RALRIVEX_POST_CONSIGNMENT_UPDATE_STATUSCompleted;

        public event RALRIVEX_LoginCompletedEventHandler RALRIVEX_LoginCompleted;

        public event RALRIVEX_MMS_GetCODTypeCompletedEventHandler RALRIVEX_MMS_GetCODTypeCompleted;

        public event RALRIVEX_GET_VEHICLECompletedEventHandler RALRIVEX_GET_VEHICLECompleted;

        public event RALRIVEX_GET_DRIVERCompletedEventHandler RALRIVEX_GET_DRIVERCompleted;

        public event RALRIVEX_Status_Sync_By_BatchCompletedEventHandler RALRIVEX_Status_Sync_By_BatchCompleted;

        public event RALRIVEX_Status_LH_Sync_By_BatchCompletedEventHandler RALRIVEX_Status_LH_Sync_By_BatchCompleted;

        public event RALRIVEX_Status_DEL_Sync_By_BatchCompletedEventHandler RALRIVEX_Status_DEL_Sync_By_BatchCompleted;

        public event RALRIVEX_Create_BatchCompletedEventHandler RALRIVEX_Create_BatchCompleted;

        public event RALRIVEX_Create_HC_BatchCompletedEventHandler RALRIVEX_Create_HC_BatchCompleted;

        public event RALRIVEX_LicensePlate_RecordCompletedEventHandler RALRIVEX_LicensePlate_RecordCompleted;

        public event RALRIVEX_LicensePlate_ByConCompletedEventHandler RALRIVEX_LicensePlate_ByConCompleted;

        public event RALRIVEX_Connect_Sync_TKLCompletedEventHandler RALRIVEX_Connect_Sync_TKLCompleted;

        public event RALRIVEX_Connect_Sync_DVLCompletedEventHandler RALRIVEX_Connect_Sync_DVLCompleted;

        public event RALRIVEX_HCS_Check_ConsignmentCompletedEventHandler RALRIVEX_HCS_Check_ConsignmentCompleted;

        public event RALRIVEX_HCR_Check_ConsignmentCompletedEventHandler RALRIVEX_HCR_Check_ConsignmentCompleted;

        public event RALRIVEX_Connect_Sync_HCSCompletedEventHandler RALRIVEX_Connect_Sync_HCSCompleted;

        public event RALRIVEX_Connect_Sync_HCRCompletedEventHandler RALRIVEX_Connect_Sync_HCRCompleted;

        public event RALRIVEX_Connect_Sync_CLSCompletedEventHandler RALRIVEX_Connect_Sync_CLSCompleted;

        public event RALRIVEX_Connect_Sync_SOPDELCompletedEventHandler RALRIVEX_Connect_Sync_SOPDELCompleted;

        public event RALRIVEX_Connect_Sync_SIPLHCompletedEventHandler RALRIVEX_Connect_Sync_SIPLHCompleted;

        public event RALRIVEX_BSD_Sync_SOPDELCompletedEventHandler RALRIVEX_BSD_Sync_SOPDELCompleted;

        public event RALRIVEX_BSD_Sync_CLSCompletedEventHandler RALRIVEX_BSD_Sync_CLSCompleted;

        public event RALRIVEX_BSD_Sync_DVLCompletedEventHandler RALRIVEX_BSD_Sync_DVLCompleted;

        public event RALRIVEX_Connect_Sync_SOPLHCompletedEventHandler RALRIVEX_Connect_Sync_SOPLHCompleted;

        public event RALRIVEX_Staging_Sync_StatusCompletedEventHandler RALRIVEX_Staging_Sync_StatusCompleted;

        public event RALRIVEX_Batch_ListCompletedEventHandler RALRIVEX_Batch_ListCompleted;

        public event RALRIVEX_Batch_Detail_ListCompletedEventHandler RALRIVEX_Batch_Detail_ListCompleted;

        public event RALRIVEX_HCS_Batch_ListCompletedEventHandler RALRIVEX_HCS_Batch_ListCompleted;

        public event RALRIVEX_HCS_Batch_Detail_ListCompletedEventHandler RALRIVEX_HCS_Batch_Detail_ListCompleted;

        public event RALRIVEX_HC_Status_SyncCompletedEventHandler RALRIVEX_HC_Status_SyncCompleted;

        public event RALRIVEX_Print_DR_LHCompletedEventHandler RALRIVEX_Print_DR_LHCompleted;

        public event RALRIVEX_Print_DRCompletedEventHandler RALRIVEX_Print_DRCompleted;

        public event RALRIVEX_Print_HCS_Cover_SheetCompletedEventHandler RALRIVEX_Print_HCS_Cover_SheetCompleted;

        public event RALRIVEX_BATCH_UPDATECompletedEventHandler RALRIVEX_BATCH_UPDATECompleted;

        public event RALRIVEX_Batch_Close_UpdateCompletedEventHandler RALRIVEX_Batch_Close_UpdateCompleted;

        public event RALRIVEX_Get_Master_RouteCompletedEventHandler RALRIVEX_Get_Master_RouteCompleted;

        public event RALRIVEX_Get_System_ServiceCompletedEventHandler RALRIVEX_Get_System_ServiceCompleted;

        public event RALRIVEX_Get_System_StatusCompletedEventHandler RALRIVEX_Get_System_StatusCompleted;

        public event RALRIVEX_GET_DMS_BATCHCompletedEventHandler RALRIVEX_GET_DMS_BATCHCompleted;

        public event RALRIVEX_CHECK_DMS_HCS_BATCHCompletedEventHandler RALRIVEX_CHECK_DMS_HCS_BATCHCompleted;

        public event RALRIVEX_GET_HCS_BATCHDETAILCompletedEventHandler RALRIVEX_GET_HCS_BATCHDETAILCompleted;

        public event RALRIVEX_GET_TELSAVIA_BATCH_LISTCompletedEventHandler RALRIVEX_GET_TELSAVIA_BATCH_LISTCompleted;

        public event RALRIVEX_Check_TELSAVIA_BATCH_ByRouteCompletedEventHandler RALRIVEX_Check_TELSAVIA_BATCH_ByRouteCompleted;

        public event RALRIVEX_NEW_TELSAVIA_BATCHCompletedEventHandler RALRIVEX_NEW_TELSAVIA_BATCHCompleted;

        public event RALRIVEX_BSD_NEW_TELSAVIA_BATCHCompletedEventHandler RALRIVEX_BSD_NEW_TELSAVIA_BATCHCompleted;

        public event RALRIVEX_BSD_Check_TELSAVIA_BATCH_ByRouteCompletedEventHandler RALRIVEX_BSD_Check_TELSAVIA_BATCH_ByRouteCompleted;

        public event RALRIVEX_GET_TELSAVIA_BATCHCompletedEventHandler RALRIVEX_GET_TELSAVIA_BATCHCompleted;

        public event RALRIVEX_NEW_HCS_BATCHCompletedEventHandler RALRIVEX_NEW_HCS_BATCHCompleted;

        public event RALRIVEX_NEW_HCR_BATCHCompletedEventHandler RALRIVEX_NEW_HCR_BATCHCompleted;

        public event RALRIVEX_GET_DMS_HCS_BATCHCompletedEventHandler RALRIVEX_GET_DMS_HCS_BATCHCompleted;

        public event RALRIVEX_GET_DMS_BATCHESCompletedEventHandler RALRIVEX_GET_DMS_BATCHESCompleted;

        public event RALRIVEX_GET_BSACompletedEventHandler RALRIVEX_GET_BSACompleted;

        public event RALRIVEX_Consignment_InfoCompletedEventHandler RALRIVEX_Consignment_InfoCompleted;

        public event RALRIVEX_Consignment_StatusCompletedEventHandler RALRIVEX_Consignment_StatusCompleted;

        public event RALRIVEX_Connect_Variance_ReportCompletedEventHandler RALRIVEX_Connect_Variance_ReportCompleted;

        public event INTEDI_POS_InfoCompletedEventHandler INTEDI_POS_InfoCompleted;

        public event INTEDI_Credit_InfoCompletedEventHandler INTEDI_Credit_InfoCompleted;

        public event RALRIVEX_GET_Consignment_TrackingCompletedEventHandler RALRIVEX_GET_Consignment_TrackingCompleted;

        public event RALRIVEX_GET_Consignment_TrackNTraceCompletedEventHandler RALRIVEX_GET_Consignment_TrackNTraceCompleted;

        public event RALRIVEX_GET_Consignment_SignatureCompletedEventHandler RALRIVEX_GET_Consignment_SignatureCompleted;

        public event RALRIVEX_Add_Pickup_RegisterCompletedEventHandler RALRIVEX_Add_Pickup_RegisterCompleted;

        public event RALRIVEX_HUB_SIP_LABELCompletedEventHandler RALRIVEX_HUB_SIP_LABELCompleted;

        public event RALRIVEX_POST_Pre_ConsignmentCompletedEventHandler RALRIVEX_POST_Pre_ConsignmentCompleted;

        public event RALRIVEX_POST_Interface_StatusCompletedEventHandler RALRIVEX_POST_Interface_StatusCompleted;

        public event RALRIVEX_POST_Interface_Batch_DetailCompletedEventHandler RALRIVEX_POST_Interface_Batch_DetailCompleted;

        public event RALRIVEX_POST_PickupCompletedEventHandler RALRIVEX_POST_PickupCompleted;

        public event RALRIVEX_GET_Pickup_OrderCompletedEventHandler RALRIVEX_GET_Pickup_OrderCompleted;

        public event RALRIVEX_HUB_GET_Master_CountryCompletedEventHandler RALRIVEX_HUB_GET_Master_CountryCompleted;

        public event RALRIVEX_HUB_GET_Master_AreaCompletedEventHandler RALRIVEX_HUB_GET_Master_AreaCompleted;

        public event RALRIVEX_HUB_GET_Master_RegionCompletedEventHandler RALRIVEX_HUB_GET_Master_RegionCompleted;

        public event RALRIVEX_HUB_GET_Master_ProvinceCompletedEventHandler RALRIVEX_HUB_GET_Master_ProvinceCompleted;

        /// <summary>
        /// The SOAP action, namespaces, Literal use and Wrapped style must match the service
        /// description. The request body is one element named after the operation in the
        /// JALRATRO_EDI namespace, wrapping InputParameter. With IsNullable=true, passing null sends
        /// an explicit nil InputParameter element instead of leaving it out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_GET_Master_District", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RALRIVEX_Master_District_OuputParameter RALRIVEX_HUB_GET_Master_District([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Master_District_InputParameter InputParameter) {
            // Invoke serializes InputParameter into the wrapped request and blocks the calling
            // thread until the response arrives. It throws a SoapException for a SOAP fault or a
            // WebException for a transport failure, so nothing is returned in those cases.
            object[] results = this.Invoke("RALRIVEX_HUB_GET_Master_District", new object[] {
                        InputParameter});
            // Invoke returns an array with the return value first, even when there is only one
            // value. Because the return element is nullable, a nil response gives null here, and
            // the cast passes it through instead of failing.
            return ((RALRIVEX_Master_District_OuputParameter)(results[0]));
        }

        /// <summary>
        /// This shorthand passes null as userState, so handlers cannot tell apart overlapping calls
        /// started through this overload.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_DistrictAsync(RALRIVEX_Master_District_InputParameter InputParameter) {
            // It delegates to the two-argument overload, so the callback setup and the InvokeAsync
            // call live in one place.
            this.RALRIVEX_HUB_GET_Master_DistrictAsync(InputParameter, null);
        }

        /// <summary>
        /// This returns at once while the request runs in the background. The outcome, including
        /// any fault, reaches the caller only through the Completed event args, not as a return
        /// value.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_DistrictAsync(RALRIVEX_Master_District_InputParameter InputParameter, object userState) {
            // The callback delegate is built on the first async call and reused for every later
            // one, so all async calls of this operation return through the same completion method.
            if ((this.RALRIVEX_HUB_GET_Master_DistrictOperationCompleted == null)) {
                this.RALRIVEX_HUB_GET_Master_DistrictOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_GET_Master_DistrictOperationCompleted);
            }
            // userState travels with the request and comes back unchanged in the completion
            // arguments, which lets a single handler match each result to the call that produced
            // it.
            this.InvokeAsync("RALRIVEX_HUB_GET_Master_District", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_GET_Master_DistrictOperationCompleted, userState);
        }

        /// <summary>
        /// This runs as the SendOrPostCallback the base class posts when the call finishes. arg is
        /// the InvokeCompletedEventArgs built for this call.
        /// </summary>
        private void OnRALRIVEX_HUB_GET_Master_DistrictOperationCompleted(object arg) {
            // The subscriber check happens at completion time rather than when the call starts. If
            // no handler is attached by then, nothing else sees the results or any error, and they
            // are discarded.
            if ((this.RALRIVEX_HUB_GET_Master_DistrictCompleted != null)) {
                // The cast is needed because SendOrPostCallback delivers its argument as object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied field by field into the
                // operation's typed event args. A handler therefore learns of a failure through
                // Error rather than through an exception.
                this.RALRIVEX_HUB_GET_Master_DistrictCompleted(this, new RALRIVEX_HUB_GET_Master_DistrictCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This follows the same contract as the district lookup. The action string, operation name
        /// and wrapped element must all read RALRIVEX_HUB_GET_Master_SubDistrict, and a nil response
        /// arrives as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_GET_Master_SubDistrict", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RALRIVEX_Master_SubDistrict_OuputParameter RALRIVEX_HUB_GET_Master_SubDistrict([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Master_SubDistrict_InputParameter InputParameter) {
            // This uses the same blocking path as the district call. The name passed here must
            // equal this method's own name so that the base class reads this method's SOAP
            // attributes and not another operation's.
            object[] results = this.Invoke("RALRIVEX_HUB_GET_Master_SubDistrict", new object[] {
                        InputParameter});
            // Index zero holds the deserialized sub-district response element, or null when the
            // service returned it as nil.
            return ((RALRIVEX_Master_SubDistrict_OuputParameter)(results[0]));
        }

        /// <summary>
        /// With userState fixed to null, a handler receives null in UserState for every call made
        /// through this overload.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_SubDistrictAsync(RALRIVEX_Master_SubDistrict_InputParameter InputParameter) {
            this.RALRIVEX_HUB_GET_Master_SubDistrictAsync(InputParameter, null);
        }

        /// <summary>
        /// Calls through this overload share one completion path with calls from the
        /// single-argument overload, because the callback field is common to both.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_SubDistrictAsync(RALRIVEX_Master_SubDistrict_InputParameter InputParameter, object userState) {
            // Once this field is set, it stays set for the life of the proxy instance, so the null
            // check is true only for the first async sub-district call.
            if ((this.RALRIVEX_HUB_GET_Master_SubDistrictOperationCompleted == null)) {
                this.RALRIVEX_HUB_GET_Master_SubDistrictOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_GET_Master_SubDistrictOperationCompleted);
            }
            // The operation name must be the same string used by the blocking method, because both
            // paths resolve the SOAP metadata from the RALRIVEX_HUB_GET_Master_SubDistrict method.
            this.InvokeAsync("RALRIVEX_HUB_GET_Master_SubDistrict", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_GET_Master_SubDistrictOperationCompleted, userState);
        }

        /// <summary>
        /// This completion method is tied to the sub-district operation only, so a sub-district
        /// result never reaches the district or DC events.
        /// </summary>
        private void OnRALRIVEX_HUB_GET_Master_SubDistrictOperationCompleted(object arg) {
            // The event is read once at completion, so a handler attached after the call started
            // but before it finished still receives this result.
            if ((this.RALRIVEX_HUB_GET_Master_SubDistrictCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState here is whatever object was passed to the two-argument overload, or
                // null when the one-argument overload was used.
                this.RALRIVEX_HUB_GET_Master_SubDistrictCompleted(this, new RALRIVEX_HUB_GET_Master_SubDistrictCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The action string joins the JALRATRO_EDI namespace and the operation name with a slash,
        /// the same pattern every operation in this file uses.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_GET_Master_DC", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RALRIVEX_Master_DC_OuputParameter RALRIVEX_HUB_GET_Master_DC([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Master_DC_InputParameter InputParameter) {
            // Like the other lookups, this blocks until the DC response is deserialized or an
            // exception is thrown, so calling it from a UI thread holds that thread for the whole
            // round trip.
            object[] results = this.Invoke("RALRIVEX_HUB_GET_Master_DC", new object[] {
                        InputParameter});
            // The result is the DC output type as deserialized. A nil response element gives null,
            // which callers need to handle before reading its members.
            return ((RALRIVEX_Master_DC_OuputParameter)(results[0]));
        }

        /// <summary>
        /// This convenience overload forwards with a null userState, so overlapping DC lookups
        /// started this way look the same to the handler.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_DCAsync(RALRIVEX_Master_DC_InputParameter InputParameter) {
            this.RALRIVEX_HUB_GET_Master_DCAsync(InputParameter, null);
        }

        /// <summary>
        /// Each DC call made here returns immediately, and its result is reported later through
        /// RALRIVEX_HUB_GET_Master_DCCompleted.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_DCAsync(RALRIVEX_Master_DC_InputParameter InputParameter, object userState) {
            // The delegate is created once and cached in the field, so repeated DC lookups do not
            // allocate a new callback each time.
            if ((this.RALRIVEX_HUB_GET_Master_DCOperationCompleted == null)) {
                this.RALRIVEX_HUB_GET_Master_DCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_GET_Master_DCOperationCompleted);
            }
            // The same object array layout as the blocking call is used, with one element holding
            // InputParameter, so both paths serialize an identical request body.
            this.InvokeAsync("RALRIVEX_HUB_GET_Master_DC", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_GET_Master_DCOperationCompleted, userState);
        }

        /// <summary>
        /// This is reached only through the callback registered above, after the base class has
        /// finished or cancelled the DC call.
        /// </summary>
        private void OnRALRIVEX_HUB_GET_Master_DCOperationCompleted(object arg) {
            // A DC lookup finished with no subscriber leaves no trace, because the outcome exists
            // only in arg, which goes out of scope here.
            if ((this.RALRIVEX_HUB_GET_Master_DCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args are built fresh for each completion, so a handler can keep them
                // without their being reused for later calls.
                this.RALRIVEX_HUB_GET_Master_DCCompleted(this, new RALRIVEX_HUB_GET_Master_DCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This route lookup raises RALRIVEX_HUB_GET_Master_RouteCompleted. The
        /// RALRIVEX_Get_Master_RouteCompleted event declared above belongs to a different operation
        /// and never fires for calls made here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_GET_Master_Route", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RALRIVEX_Master_Route_OuputParameter RALRIVEX_HUB_GET_Master_Route([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Master_Route_InputParameter InputParameter) {
            // The route lookup follows the same blocking contract. The method name string must
            // stay identical to the C# method name for the base class to locate the route SOAP
            // metadata.
            object[] results = this.Invoke("RALRIVEX_HUB_GET_Master_Route", new object[] {
                        InputParameter});
            // The cast yields the route output object, or null for a nil response element.
            return ((RALRIVEX_Master_Route_OuputParameter)(results[0]));
        }

        /// <summary>
        /// It forwards with null userState, so the route handler receives null in UserState for
        /// calls started here.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_RouteAsync(RALRIVEX_Master_Route_InputParameter InputParameter) {
            this.RALRIVEX_HUB_GET_Master_RouteAsync(InputParameter, null);
        }

        /// <summary>
        /// Overlapping route lookups can be distinguished by giving each its own userState.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_RouteAsync(RALRIVEX_Master_Route_InputParameter InputParameter, object userState) {
            // The field guards the single creation of the route callback that every later route
            // call reuses.
            if ((this.RALRIVEX_HUB_GET_Master_RouteOperationCompleted == null)) {
                this.RALRIVEX_HUB_GET_Master_RouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_GET_Master_RouteOperationCompleted);
            }
            // For example, calling this with userState "r1" and then with "r2" sends both through
            // the same callback, and the handler sees UserState "r1" for the first result and "r2"
            // for the second, in whatever order they finish.
            this.InvokeAsync("RALRIVEX_HUB_GET_Master_Route", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_GET_Master_RouteOperationCompleted, userState);
        }

        /// <summary>
        /// This hands the route outcome only to the RALRIVEX_HUB_GET_Master_RouteCompleted event
        /// raised below.
        /// </summary>
        private void OnRALRIVEX_HUB_GET_Master_RouteOperationCompleted(object arg) {
            // Without a subscriber at completion time, the route result and any error are dropped
            // here.
            if ((this.RALRIVEX_HUB_GET_Master_RouteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The route event args receive the raw results array, the error, the cancellation
                // flag and the user state exactly as the base class reported them.
                this.RALRIVEX_HUB_GET_Master_RouteCompleted(this, new RALRIVEX_HUB_GET_Master_RouteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation raises RALRIVEX_HUB_GET_Master_Operation_AreaCompleted. The similarly named
        /// RALRIVEX_GET_Master_Operation_AreaCompleted and RALRIVEX_Master_Operation_AreaCompleted events
        /// belong to other operations and are not raised by these calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_HUB_GET_Master_Operation_Area", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RALRIVEX_Master_Operation_Area_OuputParameter RALRIVEX_HUB_GET_Master_Operation_Area([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_Master_Operation_Area_InputParameter InputParameter) {
            // This call blocks until the operation area response returns or an exception is
            // thrown. The name string has to match the method name for the metadata lookup.
            object[] results = this.Invoke("RALRIVEX_HUB_GET_Master_Operation_Area", new object[] {
                        InputParameter});
            // The operation area output is taken from the first result slot, and null stands for a
            // nil response element.
            return ((RALRIVEX_Master_Operation_Area_OuputParameter)(results[0]));
        }

        /// <summary>
        /// This passes null as userState, so overlapping operation area calls from this overload
        /// cannot be told apart by the handler.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_Operation_AreaAsync(RALRIVEX_Master_Operation_Area_InputParameter InputParameter) {
            this.RALRIVEX_HUB_GET_Master_Operation_AreaAsync(InputParameter, null);
        }

        /// <summary>
        /// The request starts in the background, and this method returns before any response is
        /// read.
        /// </summary>
        public void RALRIVEX_HUB_GET_Master_Operation_AreaAsync(RALRIVEX_Master_Operation_Area_InputParameter InputParameter, object userState) {
            // After the first async call sets this field, later calls reuse the same operation
            // area callback.
            if ((this.RALRIVEX_HUB_GET_Master_Operation_AreaOperationCompleted == null)) {
                this.RALRIVEX_HUB_GET_Master_Operation_AreaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_HUB_GET_Master_Operation_AreaOperationCompleted);
            }
            // The wrapped request here carries one InputParameter element, the same as the
            // blocking call.
            this.InvokeAsync("RALRIVEX_HUB_GET_Master_Operation_Area", new object[] {
                        InputParameter}, this.RALRIVEX_HUB_GET_Master_Operation_AreaOperationCompleted, userState);
        }

        /// <summary>
        /// This runs on the captured synchronization context once the operation area call completes
        /// or is cancelled.
        /// </summary>
        private void OnRALRIVEX_HUB_GET_Master_Operation_AreaOperationCompleted(object arg) {
            // The operation area result is delivered only if a handler is attached when the call
            // finishes.
            if ((this.RALRIVEX_HUB_GET_Master_Operation_AreaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed to the handler alongside Results, so the handler
                // has to inspect them to know whether the results are usable.
                this.RALRIVEX_HUB_GET_Master_Operation_AreaCompleted(this, new RALRIVEX_HUB_GET_Master_Operation_AreaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike the master-data lookups above, this operation uses the GET_Consignment_Service
        /// input and output pair, but with the same JALRATRO_EDI namespaces and wrapped literal
        /// form.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("JALRATRO_EDI/RALRIVEX_GET_Consignment_Service", RequestNamespace="JALRATRO_EDI", ResponseNamespace="JALRATRO_EDI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RALRIVEX_GET_Consignment_Service_OutputParameter RALRIVEX_GET_Consignment_Service([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RALRIVEX_GET_Consignment_Service_InputParameter InputParameter) {
            // This blocks the caller until the consignment service response is deserialized, or
            // throws on a fault or transport error.
            object[] results = this.Invoke("RALRIVEX_GET_Consignment_Service", new object[] {
                        InputParameter});
            // The cast target is RALRIVEX_GET_Consignment_Service_OutputParameter, the declared
            // return type of this method, and it passes a null response through unchanged.
            return ((RALRIVEX_GET_Consignment_Service_OutputParameter)(results[0]));
        }

        /// <summary>
        /// It forwards with null userState, so the handler sees null in UserState for calls made
        /// here.
        /// </summary>
        public void RALRIVEX_GET_Consignment_ServiceAsync(RALRIVEX_GET_Consignment_Service_InputParameter InputParameter) {
            this.RALRIVEX_GET_Consignment_ServiceAsync(InputParameter, null);
        }

        /// <summary>
        /// The result of this call is reported only through
        /// RALRIVEX_GET_Consignment_ServiceCompleted, never by a return value.
        /// </summary>
        public void RALRIVEX_GET_Consignment_ServiceAsync(RALRIVEX_GET_Consignment_Service_InputParameter InputParameter, object userState) {
            // This callback is created on the first async consignment service call and reused by
            // every later one.
            if ((this.RALRIVEX_GET_Consignment_ServiceOperationCompleted == null)) {
                this.RALRIVEX_GET_Consignment_ServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRALRIVEX_GET_Consignment_ServiceOperationCompleted);
            }
            // The operation name must equal the blocking method's name, because the async path
            // also reads that method's SOAP attributes.
            this.InvokeAsync("RALRIVEX_GET_Consignment_Service", new object[] {
                        InputParameter}, this.RALRIVEX_GET_Consignment_ServiceOperationCompleted, userState);
        }

        /// <summary>
        /// This completion method serves only the consignment service operation and is reached
        /// through the callback registered above.
        /// </summary>
        private void OnRALRIVEX_GET_Consignment_ServiceOperationCompleted(object arg) {
            // If no handler is attached when the call ends, the consignment service outcome,
            // including any error, is discarded.
            if ((this.RALRIVEX_GET_Consignment_ServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the raw results array together with Error, Cancelled and
                // UserState, so a handler can check for failure before using the result.
                this.RALRIVEX_GET_Consignment_ServiceCompleted(this, new RALRIVEX_GET_Consignment_ServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
