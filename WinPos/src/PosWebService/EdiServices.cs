#pragma warning disable 1591

namespace WinPos.PosWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IEDIServices", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSDOutputParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Base_Object))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Mater_User_AD))]
    public partial class EdiServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_DistrictOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_SubDistrictOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_DCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_Operation_AreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Consignment_ServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Master_SurchargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_System_Area_TypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_Area_TypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_Base_RateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_Box_Base_RateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_BranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_SurchargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_ProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Customer_GroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Master_BSAOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_USER_LOGINOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_ConsignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_CustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_PickupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_CONSIGNMENT_EDI_REALTIMEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_HUB_Master_UserOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Mobile_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Mobile_BatchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Mobile_Billing_ImagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Delete_Mobile_Billing_ImagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback KESEDI_SYNC_STATUS_CLSOperationCompleted;
        
        private System.Threading.SendOrPostCallback KESEDI_SYNC_STATUSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_ONSITE_STAGINGOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SYNC_BATCH_CAGEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SYNC_ASSET_TRACKINGOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SYNC_CONSIGNMENT_PICTUREOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_MOBILE_ROUTE_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_LOGINOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_MASTER_CAGEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_NEW_MASTER_CAGEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_POST_CAGE_DROPPOINTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_MASTER_DCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_MASTER_ROUTEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_MASTER_CAGE_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_POST_CAGE_SYNCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_POST_UNCAGE_SYNCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SOPLH_AND_CLS_SYNCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SOPCAGE_SYNCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SIPLH_SYNCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_POST_CAGE_DROPPOINT_DELETEDOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_POST_UPDATE_CAGE_STATUSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_NEW_TELSAVIA_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_PUPOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_CAGE_DETAILOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_CAGE_DETAIL_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SCANNING_PROCESSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SCANNING_CAGE_PROCESSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_UNSCAN_PROCESSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_UNSCAN_CAGE_PROCESSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Update_Booking_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Update_Receipt_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_M_GET_BATCH_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_TELSAVIA_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_GET_BATCH_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MHUB_UNSOP_BY_BARCODE_CAGEOperationCompleted;
        
        private System.Threading.SendOrPostCallback KESEDI_GET_MOBILE_STATUSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_CODC_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Add_Package_Detail_K_ONSITEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_CHECK_BOOKING_FOR_SIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_KLH_POST_LH_REGISTEROperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_KLH_POST_LH_STAGINGOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_KLH_GET_TELSAVIA_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_AUTO_WD_POST_DETAIL_PACKAGEOperationCompleted;
        
        private System.Threading.SendOrPostCallback healthOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_SHIPMENT_DATAOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_SHIPMENT_PENDING_DATAOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Booking_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Est_DateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Exist_ShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_DROPOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Update_Shipment_PackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_MasterBSAOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_MasterDCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Consignment_ChargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Facebook_ChargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Login_ADOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Login_AD_ConnectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Pickup_ChargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Delivery_ChargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Delete_ShipmentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Get_ShipmentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_ConsignmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Post_Send_SMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Post_Package_Detail_STGOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Post_Package_Detail_STG_CONNECTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Update_Consignment_PackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_TOKENOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_JSON_GET_TOKENOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_NEW_TOKENOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_TOKENHashOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_ShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_ShipmentSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_StatusShipmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_StatusShipments_XMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_ApproveShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_ConNoteItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_DeleteShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_MerchantOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_ShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Shipments_XMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_ConsignmentLicensePlateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_Consignment_PackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Consignment_SignatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Consignment_PictureOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Status_Sync_By_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Topup_SyncOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Master_Operation_AreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_Batch_StatusUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_Consignment_StatusUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_PickupOrder_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_EDI_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_ConsignmentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BSD_ConsignmentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_PUP_PickupOrder_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_PUP_PickupOrderStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_EDI_Consignment_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_EDI_ConsignmentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Master_Operation_AreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Reassigned_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_POST_Reassigned_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_Get_EDI_UserOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_CONSIGNMENT_UPDATE_STATUSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_MMS_GetCODTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_VEHICLEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_DRIVEROperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Status_Sync_By_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Status_LH_Sync_By_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Status_DEL_Sync_By_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Create_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Create_HC_BatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_LicensePlate_RecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_LicensePlate_ByConOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_TKLOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_DVLOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HCS_Check_ConsignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HCR_Check_ConsignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_HCSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_HCROperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_CLSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_SOPDELOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_SIPLHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BSD_Sync_SOPDELOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BSD_Sync_CLSOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BSD_Sync_DVLOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Sync_SOPLHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Staging_Sync_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Batch_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Batch_Detail_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HCS_Batch_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HCS_Batch_Detail_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HC_Status_SyncOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Print_DR_LHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Print_DROperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Print_HCS_Cover_SheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BATCH_UPDATEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Batch_Close_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Get_Master_RouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Get_System_ServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Get_System_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_DMS_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_CHECK_DMS_HCS_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_HCS_BATCHDETAILOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_TELSAVIA_BATCH_LISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Check_TELSAVIA_BATCH_ByRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_NEW_TELSAVIA_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BSD_NEW_TELSAVIA_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_BSD_Check_TELSAVIA_BATCH_ByRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_TELSAVIA_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_NEW_HCS_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_NEW_HCR_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_DMS_HCS_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_DMS_BATCHESOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_BSAOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Consignment_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Consignment_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Connect_Variance_ReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback INTEDI_POS_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback INTEDI_Credit_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Consignment_TrackingOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Consignment_TrackNTraceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Consignment_SignatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_Add_Pickup_RegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_SIP_LABELOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Pre_ConsignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Interface_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_Interface_Batch_DetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_POST_PickupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_GET_Pickup_OrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_CountryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_AreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_RegionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RALRIVEX_HUB_GET_Master_ProvinceOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public EdiServices() {
            this.Url = global::WinPos.Properties.Settings.Default.WinPos_PosWebService_EdiServices;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_Master_DistrictCompletedEventHandler RALRIVEX_HUB_GET_Master_DistrictCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_Master_SubDistrictCompletedEventHandler RALRIVEX_HUB_GET_Master_SubDistrictCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_Master_DCCompletedEventHandler RALRIVEX_HUB_GET_Master_DCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_Master_RouteCompletedEventHandler RALRIVEX_HUB_GET_Master_RouteCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_Master_Operation_AreaCompletedEventHandler RALRIVEX_HUB_GET_Master_Operation_AreaCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Consignment_ServiceCompletedEventHandler RALRIVEX_GET_Consignment_ServiceCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Master_SurchargeCompletedEventHandler RALRIVEX_GET_Master_SurchargeCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_System_Area_TypeCompletedEventHandler RALRIVEX_GET_System_Area_TypeCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_Area_TypeCompletedEventHandler RALRIVEX_GET_Customer_Area_TypeCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_Base_RateCompletedEventHandler RALRIVEX_GET_Customer_Base_RateCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_Box_Base_RateCompletedEventHandler RALRIVEX_GET_Customer_Box_Base_RateCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_BranchCompletedEventHandler RALRIVEX_GET_Customer_BranchCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_SurchargeCompletedEventHandler RALRIVEX_GET_Customer_SurchargeCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_ProfileCompletedEventHandler RALRIVEX_GET_Customer_ProfileCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Customer_GroupCompletedEventHandler RALRIVEX_GET_Customer_GroupCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Master_BSACompletedEventHandler RALRIVEX_GET_Master_BSACompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_USER_LOGINCompletedEventHandler RALRIVEX_GET_USER_LOGINCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_ConsignmentCompletedEventHandler RALRIVEX_GET_ConsignmentCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_BatchCompletedEventHandler RALRIVEX_GET_BatchCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_CustomerCompletedEventHandler RALRIVEX_GET_CustomerCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_PickupCompletedEventHandler RALRIVEX_GET_PickupCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_CONSIGNMENT_EDI_REALTIMECompletedEventHandler RALRIVEX_GET_CONSIGNMENT_EDI_REALTIMECompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_HUB_Master_UserCompletedEventHandler RALRIVEX_GET_HUB_Master_UserCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Mobile_RouteCompletedEventHandler RALRIVEX_GET_Mobile_RouteCompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_Mobile_BatchesCompletedEventHandler RALRIVEX_GET_Mobile_BatchesCompleted;
        
        /// <remarks/>
        public event RALRIVEX_POST_Mobile_Billing_ImagesCompletedEventHandler RALRIVEX_POST_Mobile_Billing_ImagesCompleted;
        
        /// <remarks/>
        public event RALRIVEX_POST_Delete_Mobile_Billing_ImagesCompletedEventHandler RALRIVEX_POST_Delete_Mobile_Billing_ImagesCompleted;
        
        /// <remarks/>
        public event KESEDI_SYNC_STATUS_CLSCompletedEventHandler KESEDI_SYNC_STATUS_CLSCompleted;
        
        /// <remarks/>
        public event KESEDI_SYNC_STATUSCompletedEventHandler KESEDI_SYNC_STATUSCompleted;
        
        /// <remarks/>
        public event RALRIVEX_ONSITE_STAGINGCompletedEventHandler RALRIVEX_ONSITE_STAGINGCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SYNC_BATCH_CAGECompletedEventHandler RALRIVEX_HUB_SYNC_BATCH_CAGECompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SYNC_ASSET_TRACKINGCompletedEventHandler RALRIVEX_HUB_SYNC_ASSET_TRACKINGCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SYNC_CONSIGNMENT_PICTURECompletedEventHandler RALRIVEX_HUB_SYNC_CONSIGNMENT_PICTURECompleted;
        
        /// <remarks/>
        public event RALRIVEX_GET_MOBILE_ROUTE_LISTCompletedEventHandler RALRIVEX_GET_MOBILE_ROUTE_LISTCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_LOGINCompletedEventHandler RALRIVEX_HUB_LOGINCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_MASTER_CAGECompletedEventHandler RALRIVEX_HUB_GET_MASTER_CAGECompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_NEW_MASTER_CAGECompletedEventHandler RALRIVEX_HUB_NEW_MASTER_CAGECompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_POST_CAGE_DROPPOINTCompletedEventHandler RALRIVEX_HUB_POST_CAGE_DROPPOINTCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_MASTER_DCCompletedEventHandler RALRIVEX_MHUB_GET_MASTER_DCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_MASTER_ROUTECompletedEventHandler RALRIVEX_MHUB_GET_MASTER_ROUTECompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_GET_MASTER_CAGE_LISTCompletedEventHandler RALRIVEX_HUB_GET_MASTER_CAGE_LISTCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_POST_CAGE_SYNCCompletedEventHandler RALRIVEX_HUB_POST_CAGE_SYNCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_POST_UNCAGE_SYNCCompletedEventHandler RALRIVEX_HUB_POST_UNCAGE_SYNCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SOPLH_AND_CLS_SYNCCompletedEventHandler RALRIVEX_HUB_SOPLH_AND_CLS_SYNCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SOPCAGE_SYNCCompletedEventHandler RALRIVEX_HUB_SOPCAGE_SYNCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SIPLH_SYNCCompletedEventHandler RALRIVEX_HUB_SIPLH_SYNCCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_POST_CAGE_DROPPOINT_DELETEDCompletedEventHandler RALRIVEX_HUB_POST_CAGE_DROPPOINT_DELETEDCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_POST_UPDATE_CAGE_STATUSCompletedEventHandler RALRIVEX_HUB_POST_UPDATE_CAGE_STATUSCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_NEW_TELSAVIA_BATCHCompletedEventHandler RALRIVEX_HUB_NEW_TELSAVIA_BATCHCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_PUPCompletedEventHandler RALRIVEX_MHUB_GET_PUPCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_CAGE_DETAILCompletedEventHandler RALRIVEX_MHUB_GET_CAGE_DETAILCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_CAGE_DETAIL_LISTCompletedEventHandler RALRIVEX_MHUB_GET_CAGE_DETAIL_LISTCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SCANNING_PROCESSCompletedEventHandler RALRIVEX_HUB_SCANNING_PROCESSCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_SCANNING_CAGE_PROCESSCompletedEventHandler RALRIVEX_HUB_SCANNING_CAGE_PROCESSCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_UNSCAN_PROCESSCompletedEventHandler RALRIVEX_HUB_UNSCAN_PROCESSCompleted;
        
        /// <remarks/>
        public event RALRIVEX_HUB_UNSCAN_CAGE_PROCESSCompletedEventHandler RALRIVEX_HUB_UNSCAN_CAGE_PROCESSCompleted;
        
        /// <remarks/>
        public event RALRIVEX_POST_Update_Booking_StatusCompletedEventHandler RALRIVEX_POST_Update_Booking_StatusCompleted;
        
        /// <remarks/>
        public event RALRIVEX_POST_Update_Receipt_InfoCompletedEventHandler RALRIVEX_POST_Update_Receipt_InfoCompleted;
        
        /// <remarks/>
        public event RALRIVEX_M_GET_BATCH_LISTCompletedEventHandler RALRIVEX_M_GET_BATCH_LISTCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_TELSAVIA_BATCHCompletedEventHandler RALRIVEX_MHUB_GET_TELSAVIA_BATCHCompleted;
        
        /// <remarks/>
        public event RALRIVEX_MHUB_GET_BATCH_LISTCompletedEventHandler RALRIVEX_MHUB_GET_BATCH_LISTCompleted;
    }
}

#pragma warning restore 1591
