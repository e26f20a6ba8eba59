#pragma warning disable 1591

namespace WinPos.PosWebService {

    /// <summary>
    /// Each delegate matches one asynchronous operation by name and fixes the signature its
    /// completion handler must have. This one, like every other delegate typed with the base
    /// System.ComponentModel.AsyncCompletedEventArgs, hands the handler only Error, Cancelled and
    /// UserState, so no reply value reaches the handler through the event.
    /// </summary>
    public delegate void RALRIVEX_MHUB_UNSOP_BY_BARCODE_CAGECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void KESEDI_GET_MOBILE_STATUSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_CODC_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Add_Package_Detail_K_ONSITECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_CHECK_BOOKING_FOR_SIPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_KLH_POST_LH_REGISTERCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_KLH_POST_LH_STAGINGCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_KLH_GET_TELSAVIA_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_AUTO_WD_POST_DETAIL_PACKAGECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The health operation's handler also gets only base args, so a handler can tell success from
    /// failure only through Error and Cancelled.
    /// </summary>
    public delegate void healthCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_SHIPMENT_DATACompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_SHIPMENT_PENDING_DATACompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Booking_StatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Est_DateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Exist_ShipmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_DROPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Update_Shipment_PackageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_MasterBSACompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_MasterDCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Consignment_ChargeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Facebook_ChargeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_Login_AD and RALRIVEX_Login_AD_Connect both complete with base args; a handler
    /// learns whether the call failed, not what it returned.
    /// </summary>
    public delegate void RALRIVEX_Login_ADCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Login_AD_ConnectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Pickup_ChargeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Delivery_ChargeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Delete_ShipmentInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Get_ShipmentInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_ConsignmentsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Post_Send_SMSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Post_Package_Detail_STGCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Post_Package_Detail_STG_CONNECTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Update_Consignment_PackageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The four token operations, RALRIVEX_GET_TOKEN, RALRIVEX_JSON_GET_TOKEN,
    /// RALRIVEX_GET_NEW_TOKEN and RALRIVEX_GET_TOKENHash, complete with base args only, so no token
    /// value arrives through these events.
    /// </summary>
    public delegate void RALRIVEX_GET_TOKENCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_JSON_GET_TOKENCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_NEW_TOKENCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_TOKENHashCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_RouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_ShipmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_ShipmentSizeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_StatusShipmentsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_StatusShipments_XMLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_ApproveShipmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// First delegate with its own args class: RALRIVEX_POST_ConNoteItemsCompletedEventArgs, whose
    /// Result gives the handler a string array. Reading Result on a failed or cancelled call throws
    /// instead of returning, so a handler checks e.Error and e.Cancelled first or catches the
    /// exception.
    /// </summary>
    public delegate void RALRIVEX_POST_ConNoteItemsCompletedEventHandler(object sender, RALRIVEX_POST_ConNoteItemsCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_POST_DeleteShipment also completes with a string-array Result, read through the
    /// same check-then-cast getter.
    /// </summary>
    public delegate void RALRIVEX_POST_DeleteShipmentCompletedEventHandler(object sender, RALRIVEX_POST_DeleteShipmentCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_POST_Merchant gets typed args whose Result is a string array.
    /// </summary>
    public delegate void RALRIVEX_POST_MerchantCompletedEventHandler(object sender, RALRIVEX_POST_MerchantCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_POST_Shipment gets typed args with a string-array Result; a null in the reply slot
    /// comes through as a null array, not an exception.
    /// </summary>
    public delegate void RALRIVEX_POST_ShipmentCompletedEventHandler(object sender, RALRIVEX_POST_ShipmentCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_POST_Shipments_XML is the last of the five operations whose Result is a string
    /// array.
    /// </summary>
    public delegate void RALRIVEX_POST_Shipments_XMLCompletedEventHandler(object sender, RALRIVEX_POST_Shipments_XMLCompletedEventArgs e);
    /// <summary>
    /// This and the next five delegates, through RALRIVEX_Topup_Sync, complete with an
    /// OutputParameter Result; this one belongs to RALRIVEX_HUB_ConsignmentLicensePlate.
    /// </summary>
    public delegate void RALRIVEX_HUB_ConsignmentLicensePlateCompletedEventHandler(object sender, RALRIVEX_HUB_ConsignmentLicensePlateCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_Consignment_Package completes with an OutputParameter Result.
    /// </summary>
    public delegate void RALRIVEX_HUB_Consignment_PackageCompletedEventHandler(object sender, RALRIVEX_HUB_Consignment_PackageCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_Consignment_Signature completes with an OutputParameter Result.
    /// </summary>
    public delegate void RALRIVEX_Consignment_SignatureCompletedEventHandler(object sender, RALRIVEX_Consignment_SignatureCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_Consignment_Picture completes with an OutputParameter Result.
    /// </summary>
    public delegate void RALRIVEX_Consignment_PictureCompletedEventHandler(object sender, RALRIVEX_Consignment_PictureCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_Status_Sync_By_Route completes with an OutputParameter Result.
    /// </summary>
    public delegate void RALRIVEX_Status_Sync_By_RouteCompletedEventHandler(object sender, RALRIVEX_Status_Sync_By_RouteCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_Topup_Sync is the last of the six operations returning OutputParameter.
    /// </summary>
    public delegate void RALRIVEX_Topup_SyncCompletedEventHandler(object sender, RALRIVEX_Topup_SyncCompletedEventArgs e);
    /// <summary>
    /// Back to base args: RALRIVEX_GET_Master_Operation_Area completes without a result, unlike
    /// RALRIVEX_HUB_GET_Master_Operation_Area further down, which gets a typed Result.
    /// </summary>
    public delegate void RALRIVEX_GET_Master_Operation_AreaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_Batch_StatusUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_Consignment_StatusUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_PickupOrder_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_EDI_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_ConsignmentStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BSD_ConsignmentStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_PUP_PickupOrder_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_PUP_PickupOrderStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_EDI_Consignment_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_EDI_ConsignmentStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Master_Operation_AreaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_GET_Reassigned_RouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_POST_Reassigned_RouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_Get_EDI_UserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_CONSIGNMENT_UPDATE_STATUSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_Login completes with base args only, like the AD login handlers above.
    /// </summary>
    public delegate void RALRIVEX_LoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MMS_GetCODTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_VEHICLECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_DRIVERCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Status_Sync_By_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Status_LH_Sync_By_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Status_DEL_Sync_By_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Create_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Create_HC_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_LicensePlate_RecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_LicensePlate_ByConCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_TKLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_DVLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HCS_Check_ConsignmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HCR_Check_ConsignmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_HCSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_HCRCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_CLSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_SOPDELCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_SIPLHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BSD_Sync_SOPDELCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BSD_Sync_CLSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BSD_Sync_DVLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Sync_SOPLHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Staging_Sync_StatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The batch list and batch detail list handlers, both the plain and the HCS ones, all take
    /// base args, so none of them carries the list itself.
    /// </summary>
    public delegate void RALRIVEX_Batch_ListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Batch_Detail_ListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HCS_Batch_ListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HCS_Batch_Detail_ListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HC_Status_SyncCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Print_DR_LHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Print_DRCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Print_HCS_Cover_SheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BATCH_UPDATECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Batch_Close_UpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Get_Master_RouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Get_System_ServiceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Get_System_StatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_DMS_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_CHECK_DMS_HCS_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_HCS_BATCHDETAILCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_TELSAVIA_BATCH_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Check_TELSAVIA_BATCH_ByRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_NEW_TELSAVIA_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BSD_NEW_TELSAVIA_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_BSD_Check_TELSAVIA_BATCH_ByRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_TELSAVIA_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_NEW_HCS_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_NEW_HCR_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_DMS_HCS_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_DMS_BATCHESCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_GET_BSA, RALRIVEX_GET_MasterBSA and RALRIVEX_GET_Master_BSA are three separately
    /// named operations, each with its own base-args handler type, so a handler for one cannot
    /// subscribe to another's event.
    /// </summary>
    public delegate void RALRIVEX_GET_BSACompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Consignment_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Consignment_StatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Connect_Variance_ReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The two INTEDI operations use the same base-args form as the RALRIVEX ones.
    /// </summary>
    public delegate void INTEDI_POS_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void INTEDI_Credit_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Consignment_TrackingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Consignment_TrackNTraceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Consignment_SignatureCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_Add_Pickup_RegisterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SIP_LABELCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Pre_ConsignmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Interface_StatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Interface_Batch_DetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_PickupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Pickup_OrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The HUB_GET_Master group mixes forms: Country, Area, Region and Province get base args,
    /// while District through Operation_Area get typed args with their own output classes.
    /// </summary>
    public delegate void RALRIVEX_HUB_GET_Master_CountryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_GET_Master_AreaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_GET_Master_RegionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_GET_Master_ProvinceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_GET_Master_District: Result is a RALRIVEX_Master_District_OuputParameter.
    /// </summary>
    public delegate void RALRIVEX_HUB_GET_Master_DistrictCompletedEventHandler(object sender, RALRIVEX_HUB_GET_Master_DistrictCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_GET_Master_SubDistrict: Result is a RALRIVEX_Master_SubDistrict_OuputParameter.
    /// </summary>
    public delegate void RALRIVEX_HUB_GET_Master_SubDistrictCompletedEventHandler(object sender, RALRIVEX_HUB_GET_Master_SubDistrictCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_GET_Master_DC: Result is a RALRIVEX_Master_DC_OuputParameter.
    /// </summary>
    public delegate void RALRIVEX_HUB_GET_Master_DCCompletedEventHandler(object sender, RALRIVEX_HUB_GET_Master_DCCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_GET_Master_Route: Result is a RALRIVEX_Master_Route_OuputParameter.
    /// </summary>
    public delegate void RALRIVEX_HUB_GET_Master_RouteCompletedEventHandler(object sender, RALRIVEX_HUB_GET_Master_RouteCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_GET_Master_Operation_Area: Result is a
    /// RALRIVEX_Master_Operation_Area_OuputParameter.
    /// </summary>
    public delegate void RALRIVEX_HUB_GET_Master_Operation_AreaCompletedEventHandler(object sender, RALRIVEX_HUB_GET_Master_Operation_AreaCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_GET_Consignment_Service is the last typed handler: its Result is a
    /// RALRIVEX_GET_Consignment_Service_OutputParameter. Every delegate after it takes base args.
    /// </summary>
    public delegate void RALRIVEX_GET_Consignment_ServiceCompletedEventHandler(object sender, RALRIVEX_GET_Consignment_ServiceCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Master_SurchargeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_System_Area_TypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_Area_TypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_Base_RateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_Box_Base_RateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_BranchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_SurchargeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_ProfileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Customer_GroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Master_BSACompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_USER_LOGINCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_ConsignmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_BatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_CustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_PickupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_CONSIGNMENT_EDI_REALTIMECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_HUB_Master_UserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Mobile_RouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_Mobile_BatchesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Mobile_Billing_ImagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Delete_Mobile_Billing_ImagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The KESEDI sync status handlers, CLS and plain, take base args like the KESEDI mobile status
    /// handler above.
    /// </summary>
    public delegate void KESEDI_SYNC_STATUS_CLSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void KESEDI_SYNC_STATUSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_ONSITE_STAGINGCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SYNC_BATCH_CAGECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SYNC_ASSET_TRACKINGCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SYNC_CONSIGNMENT_PICTURECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_GET_MOBILE_ROUTE_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// RALRIVEX_HUB_LOGIN completes with base args, like RALRIVEX_Login and the AD logins.
    /// </summary>
    public delegate void RALRIVEX_HUB_LOGINCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_GET_MASTER_CAGECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_NEW_MASTER_CAGECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_POST_CAGE_DROPPOINTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MHUB_GET_MASTER_DCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MHUB_GET_MASTER_ROUTECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_GET_MASTER_CAGE_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_POST_CAGE_SYNCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_POST_UNCAGE_SYNCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SOPLH_AND_CLS_SYNCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SOPCAGE_SYNCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SIPLH_SYNCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_POST_CAGE_DROPPOINT_DELETEDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_POST_UPDATE_CAGE_STATUSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_NEW_TELSAVIA_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MHUB_GET_PUPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MHUB_GET_CAGE_DETAILCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MHUB_GET_CAGE_DETAIL_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SCANNING_PROCESSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_SCANNING_CAGE_PROCESSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_UNSCAN_PROCESSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_HUB_UNSCAN_CAGE_PROCESSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Update_Booking_StatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_POST_Update_Receipt_InfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_M_GET_BATCH_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RALRIVEX_MHUB_GET_TELSAVIA_BATCHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Last handler type; like most in this file, it gives the handler only the base args.
    /// </summary>
    public delegate void RALRIVEX_MHUB_GET_BATCH_LISTCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public partial class RALRIVEX_POST_ConNoteItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the call's return values as untyped objects; only slot 0 is ever read, as the
        /// reply.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal, so only code in this assembly builds these args. exception, cancelled and
        /// userState go straight to the base class, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal RALRIVEX_POST_ConNoteItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps a reference to the caller's array, not a copy, so a later change to that array
            // is what Result sees.
            this.results = results;
        }
        
        /// <summary>
        /// The call's reply as a string array. If results[0] holds null, the cast lets null
        /// through, so Result returns null rather than throwing.
        /// </summary>
        public string[] Result {
            get {
                // Runs before the array is touched: with Error set it throws a
                // TargetInvocationException wrapping Error, and with Cancelled true it throws
                // InvalidOperationException, so on a failed or cancelled call no result is read at
                // all.
                this.RaiseExceptionIfNecessary();
                // Casts slot 0 on every read, with no caching. An object of another type there
                // throws InvalidCastException, and an empty array throws IndexOutOfRangeException.
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_POST_DeleteShipmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the DeleteShipment call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes the failure, cancel flag and user state to the base class and keeps the results
        /// array by reference.
        /// </summary>
        internal RALRIVEX_POST_DeleteShipmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a string array, or null when slot 0 holds null.
        /// </summary>
        public string[] Result {
            get {
                // Throws first when the call failed or was cancelled, so a handler on the failure
                // path gets an exception here, never a partial result.
                this.RaiseExceptionIfNecessary();
                // Each read repeats the check and the cast; a value of another type in slot 0
                // throws InvalidCastException.
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_POST_MerchantCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Merchant call; only the first entry matters to Result.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal constructor: only this assembly creates these args, normally when the Merchant
        /// call completes.
        /// </summary>
        internal RALRIVEX_POST_MerchantCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a string array; a handler wanting it several times can store it once, since
        /// every read re-runs the check.
        /// </summary>
        public string[] Result {
            get {
                // Throws TargetInvocationException when Error is set and InvalidOperationException
                // when Cancelled is true, in that order of checks.
                this.RaiseExceptionIfNecessary();
                // With a successful call and a string array in slot 0, returns that same array
                // object.
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_POST_ShipmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Shipment call, stored exactly as passed in.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base constructor records the exception, cancel flag and user state; this class adds
        /// only the results array.
        /// </summary>
        internal RALRIVEX_POST_ShipmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The Shipment reply as a string array; on a failed call this property throws instead of
        /// returning null.
        /// </summary>
        public string[] Result {
            get {
                // A handler that checks e.Error and e.Cancelled before reading Result never
                // reaches this throw.
                this.RaiseExceptionIfNecessary();
                // results[0] cast to string[]; a null entry returns null and an empty array throws
                // IndexOutOfRangeException.
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_POST_Shipments_XMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Shipments_XML call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same shape as the other string-array args: the base class takes the status fields, this
        /// class keeps the array.
        /// </summary>
        internal RALRIVEX_POST_Shipments_XMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The Shipments_XML reply as a string array, or null when slot 0 is null.
        /// </summary>
        public string[] Result {
            get {
                // Stops here with an exception when the call failed or was cancelled, before the
                // array is read.
                this.RaiseExceptionIfNecessary();
                // Casts on each read; anything other than a string array or null in slot 0 throws
                // InvalidCastException.
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_ConsignmentLicensePlateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the ConsignmentLicensePlate call; Result reads slot 0 as an
        /// OutputParameter.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal, so args of this type come only from code in this assembly; the status fields
        /// go to the base class.
        /// </summary>
        internal RALRIVEX_HUB_ConsignmentLicensePlateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as an OutputParameter rather than a string array; null in slot 0 comes back as
        /// null.
        /// </summary>
        public OutputParameter Result {
            get {
                // Rethrows the stored failure as TargetInvocationException, or throws
                // InvalidOperationException for a cancelled call, before any cast.
                this.RaiseExceptionIfNecessary();
                // A reply of any other type in slot 0 throws InvalidCastException on every read.
                return ((OutputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_Consignment_PackageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the HUB_Consignment_Package call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base class keeps Error, Cancelled and UserState; this class keeps the results array
        /// by reference.
        /// </summary>
        internal RALRIVEX_HUB_Consignment_PackageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as an OutputParameter, re-checked and re-cast on each read.
        /// </summary>
        public OutputParameter Result {
            get {
                // A failed or cancelled call throws here, so the cast below runs only for a
                // completed call.
                this.RaiseExceptionIfNecessary();
                // Slot 0 must exist; an empty array throws IndexOutOfRangeException, and a null
                // entry returns null.
                return ((OutputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_Consignment_SignatureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Consignment_Signature call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal constructor; the exception, cancel flag and user state go to the base class
        /// unchanged.
        /// </summary>
        internal RALRIVEX_Consignment_SignatureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The Signature reply as an OutputParameter, or null when slot 0 is null.
        /// </summary>
        public OutputParameter Result {
            get {
                // Throws TargetInvocationException wrapping Error when the call failed, and
                // InvalidOperationException when it was cancelled.
                this.RaiseExceptionIfNecessary();
                // Casts slot 0 each time Result is read; an entry of another type throws
                // InvalidCastException.
                return ((OutputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_Consignment_PictureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Consignment_Picture call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Keeps the same constructor shape as every args class here, so all of them are built the
        /// same way.
        /// </summary>
        internal RALRIVEX_Consignment_PictureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The Picture reply as an OutputParameter; a null entry gives null.
        /// </summary>
        public OutputParameter Result {
            get {
                // On the failure or cancel path this throws, so Result never returns a value for
                // an unsuccessful call.
                this.RaiseExceptionIfNecessary();
                // Reads and casts slot 0 on every access, with no stored copy.
                return ((OutputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_Status_Sync_By_RouteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Status_Sync_By_Route call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal constructor: the status fields go to the base class and the array is kept by
        /// reference.
        /// </summary>
        internal RALRIVEX_Status_Sync_By_RouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The route sync reply as an OutputParameter, or null when slot 0 holds null.
        /// </summary>
        public OutputParameter Result {
            get {
                // Throws before the cast when Error is set or Cancelled is true.
                this.RaiseExceptionIfNecessary();
                // An entry of another type in slot 0 throws InvalidCastException, and an empty
                // array throws IndexOutOfRangeException.
                return ((OutputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_Topup_SyncCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the Topup_Sync call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same constructor shape as the other typed args; the base class records how the call
        /// ended.
        /// </summary>
        internal RALRIVEX_Topup_SyncCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The top-up sync reply as an OutputParameter, the last of the six with this type.
        /// </summary>
        public OutputParameter Result {
            get {
                // A failed call surfaces as TargetInvocationException, with the original exception
                // as its InnerException.
                this.RaiseExceptionIfNecessary();
                // Returns whatever OutputParameter sits in slot 0, or null when the slot is null.
                return ((OutputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_GET_Master_DistrictCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the HUB_GET_Master_District call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal constructor; exception, cancelled and userState go to the base class.
        /// </summary>
        internal RALRIVEX_HUB_GET_Master_DistrictCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a RALRIVEX_Master_District_OuputParameter, a type used only by this args
        /// class.
        /// </summary>
        public RALRIVEX_Master_District_OuputParameter Result {
            get {
                // Throws on a failed or cancelled call, before the district result is read.
                this.RaiseExceptionIfNecessary();
                // Any other object in slot 0 throws InvalidCastException; null gives null.
                return ((RALRIVEX_Master_District_OuputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_GET_Master_SubDistrictCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the HUB_GET_Master_SubDistrict call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Stores the results array by reference after the base class takes the status fields.
        /// </summary>
        internal RALRIVEX_HUB_GET_Master_SubDistrictCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a RALRIVEX_Master_SubDistrict_OuputParameter, re-cast on each read.
        /// </summary>
        public RALRIVEX_Master_SubDistrict_OuputParameter Result {
            get {
                // A cancelled call throws InvalidOperationException here; a failed one throws
                // TargetInvocationException.
                this.RaiseExceptionIfNecessary();
                // Slot 0 must exist and hold this type or null.
                return ((RALRIVEX_Master_SubDistrict_OuputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_GET_Master_DCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the HUB_GET_Master_DC call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal constructor matching all the other args classes.
        /// </summary>
        internal RALRIVEX_HUB_GET_Master_DCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a RALRIVEX_Master_DC_OuputParameter, or null when slot 0 is null.
        /// </summary>
        public RALRIVEX_Master_DC_OuputParameter Result {
            get {
                // Throws before reading the array whenever the call did not complete normally.
                this.RaiseExceptionIfNecessary();
                // Casts slot 0 each time; an entry of another type throws InvalidCastException.
                return ((RALRIVEX_Master_DC_OuputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_GET_Master_RouteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the HUB_GET_Master_Route call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base class takes the status fields; the array is kept as passed in.
        /// </summary>
        internal RALRIVEX_HUB_GET_Master_RouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a RALRIVEX_Master_Route_OuputParameter.
        /// </summary>
        public RALRIVEX_Master_Route_OuputParameter Result {
            get {
                // Throws TargetInvocationException or InvalidOperationException for a failed or
                // cancelled call, so the route result is read only after success.
                this.RaiseExceptionIfNecessary();
                // An empty array throws IndexOutOfRangeException; a null entry returns null.
                return ((RALRIVEX_Master_Route_OuputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_HUB_GET_Master_Operation_AreaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the HUB_GET_Master_Operation_Area call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// internal constructor; status fields go to the base class and the array is kept by
        /// reference.
        /// </summary>
        internal RALRIVEX_HUB_GET_Master_Operation_AreaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a RALRIVEX_Master_Operation_Area_OuputParameter; the non-HUB operation of
        /// the same name gets no Result at all.
        /// </summary>
        public RALRIVEX_Master_Operation_Area_OuputParameter Result {
            get {
                // Throws first for a failed or cancelled call, so no area data is read on those
                // paths.
                this.RaiseExceptionIfNecessary();
                // Casts slot 0 on every read; another type there throws InvalidCastException.
                return ((RALRIVEX_Master_Operation_Area_OuputParameter)(this.results[0]));
            }
        }
    }

    public partial class RALRIVEX_GET_Consignment_ServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Untyped return values of the GET_Consignment_Service call; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Last args class; its constructor takes the same four arguments as every other.
        /// </summary>
        internal RALRIVEX_GET_Consignment_ServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The reply as a RALRIVEX_GET_Consignment_Service_OutputParameter, or null when slot 0
        /// holds null.
        /// </summary>
        public RALRIVEX_GET_Consignment_Service_OutputParameter Result {
            get {
                // A failed call throws TargetInvocationException wrapping Error, and a cancelled
                // one throws InvalidOperationException, before the cast.
                this.RaiseExceptionIfNecessary();
                // Re-casts on each read; an entry of another type throws InvalidCastException and
                // an empty array throws IndexOutOfRangeException.
                return ((RALRIVEX_GET_Consignment_Service_OutputParameter)(this.results[0]));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class OutputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_District_InputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_District_OuputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_SubDistrict_InputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_SubDistrict_OuputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_DC_InputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_DC_OuputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_Route_InputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_Route_OuputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_Operation_Area_InputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Master_Operation_Area_OuputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_Consignment_Service_InputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_Consignment_Service_OutputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Consigmnet_License_Plate {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_HUB_Consignment_Package {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Consignment_Signature_input {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Consignment_Picture_input {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Detail {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class BSDOutputParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Base_Object {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Mater_User_AD {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class ConsignmentLicensePlate {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Consignment_Status {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class HUBMasterUserRole {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Package {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Check_TELSAVIA_BATCH_ByRoute_INPUT : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_TELSAVIA_BATCH_LIST_INPUT : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_HCS_BATCHDETAIL_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_DMS_HCS_BATCH_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_DMS_BATCH_INPUT : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Get_System_Status_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Get_System_Service_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Get_Master_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Batch_Close_Update_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class BATCH_UPDATE_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class HCS_Cover_Sheet_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Print_DR_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Print_DR_LH_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_HC_Status_Sync_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class HCS_Batch_Detail_List_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class HCS_Batch_List_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class Batch_Detail_List_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Batch_List_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_BSD_Staging_Sync_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Connect_Sync_HCR_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Connect_Sync_HCS_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Staging_Sync_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_LicensePlate_ByCon_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_LicensePlate_Record_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Create_HC_Batch_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Create_Batch : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Status_Sync_By_Batch : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_VEHICLE_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_BSD_POD_ConsignmentStatus_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Topup_Sync_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Status_Sync_By_Route : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_GET_TELSAVIA_BATCH_INPUT : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_MHUB_GET_TELSAVIA_BATCH_INPUT : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_HUB_NEW_TELSAVIA_BATCH_INPUT : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Asset_Tracking_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_HUB_SYNC_BATCH_CAGE_InputParameter : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class RALRIVEX_Onsite_Staging_Sync_Input : Base_Login_Check {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Jalratro.TELSAVIA.Core.Entitys")]
    public partial class KESEDI_SYNC_STATUS_CLS_Input : Base_Login_Check {
    }
}
