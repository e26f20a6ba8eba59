/*
 * Declares the JSON contracts for the D2H flow: request bodies for saving one scan and for
 * converting scanned items into shipments, lookup lists for COD, cost, price-zone and status
 * codes, and the shipment, report and VAS records that queries return. D2HSaveScanRequest is the
 * central composite: it bundles a D2HScanItem, D2HMde, D2HPackage, D2HTransitInfo, a D2HCost list
 * and an optional D2HCod into one body. D2HShipmentModel wraps one D2HTbShipment with its VAS and
 * package-detail lists. There are no methods or shared state; Newtonsoft.Json binds every type
 * except LicensePlateRequest through explicit JsonProperty keys.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace WinPos.Models
{
	/// <summary>
	/// d2hService.GetD2HShipment Response
	/// </summary>
	public class D2HShipmentResponse
	{
		/// <summary>
		/// Stays null when d2h_shipment is absent; an empty JSON array gives an empty list, so
		/// callers meet both cases.
		/// </summary>
		[JsonProperty("d2h_shipment")]
		public List<D2HShipment> D2HShipments { get; set; }
	}
	/// <summary>
	/// Unlike D2HCost, this client-side cost line carries no cost id or scan-item id, and its type
	/// id is non-nullable.
	/// </summary>
	public class D2HCostRequest
	{
		/// <summary>
		/// DataAnnotations counts any int as present, including the default 0, so a missing
		/// cost_type_id still passes [Required]. Json.NET itself ignores these attributes during
		/// deserialization.
		/// </summary>
		[Required]
		[JsonProperty("cost_type_id")]
		public int D2HCostTypeID { get; set; }
		/// <summary>
		/// Decimal keeps currency amounts exact; a missing key leaves 0.
		/// </summary>
		[JsonProperty("amount")]
		public decimal Amount { get; set; }
	}
	/// <summary>
	/// One cost line tied to a scan item, sent inside D2HSaveScanRequest.D2HCosts. Its type id is
	/// nullable here, so a line with no type deserializes without error.
	/// </summary>
	public class D2HCost
	{
		/// <summary>
		/// The cost id is text while the scan-item id is a 64-bit number; the two are not
		/// interchangeable keys.
		/// </summary>
		[JsonProperty("d2h_cost_id")]
		public string D2HCostID { get; set; }
		[JsonProperty("d2h_scan_item_id")]
		public long D2HScanItemID { get; set; }
		[JsonProperty("cost_type_id")]
		public int? D2HCostTypeID { get; set; }
		[JsonProperty("amount")]
		public decimal Amount { get; set; }
	}
	/// <summary>
	/// Has no JsonProperty attributes, so under Json.NET defaults its keys are the property names
	/// as written (BranchId, SenderPostalCode and so on), unlike every other type in this file.
	/// </summary>
	public class LicensePlateRequest
	{
		public string BranchId { get; set; }
		public string SenderPostalCode { get; set; }
		public string SenderProvince { get; set; }
		public string RecipientPostalCode { get; set; }
		public string RecipientProvince { get; set; }
		public string RecipientDistrict { get; set; }
		public string RecipientSubDistrict { get; set; }
		public string RecipientAddress { get; set; }
		public string ConsignmentNo { get; set; }
		public string ServiceCode { get; set; }
		/// <summary>
		/// Nullable here but non-nullable in D2HTransitInfo. Copying from a transit record always
		/// works, but copying the other way needs a fallback when this is null.
		/// </summary>
		public System.DateTime? EstDelDate { get; set; }
	}
	/// <summary>
	/// Inherits D2HConsignment, so its JSON object holds the base type's fields alongside the zone
	/// and routing fields below.
	/// </summary>
	public class D2HTransitInfo : D2HConsignment
	{
		[JsonProperty("d2h_price_zone_id")]
		public int? D2HPriceZoneID { get; set; }
		[JsonProperty("dc_code")]
		public string DCCode { get; set; }
		[JsonProperty("dc_zone")]
		public string DCZone { get; set; }
		/// <summary>
		/// The key string must stay exactly as written for Json.NET to match it; D2HTbShipment
		/// binds the same key.
		/// </summary>
		[JsonProperty("linehual_route")]
		public string LinehualRoute { get; set; }
		/// <summary>
		/// Non-nullable: a missing key leaves DateTime.MinValue, and an explicit JSON null makes
		/// Json.NET throw during deserialization.
		/// </summary>
		[JsonProperty("est_del_date")]
		public System.DateTime EstDelDate { get; set; }
		[JsonProperty("batch_type")]
		public string BatchType { get; set; }
		[JsonProperty("service_code")]
		public string ServiceCode { get; set; }
	}

	/// <summary>
	/// d2hService.SaveScan
	/// Type PKG
	/// </summary>
	public class D2HPackage
	{
		/// <summary>
		/// รหัสบรรจุภัณฑ์ที่เลือกไว้ หรือรหัส pkg คู่กับ cust_id ใน package_special
		/// </summary>
		[Required]
		[JsonProperty("package_id")]
		public string PackageID { get; set; }
		/// <summary>
		/// รหัสบรรจุภัณฑ์ในกรณีน้ำหนักพัสดุเกินกว่าที่กำหนดไว้ใน package_dimen
		/// </summary>
		[JsonProperty("dim_package_id")]
		public string DimPackageID { get; set; }
		/// <summary>
		/// น้ำหนักที่นำชั่ง อาจผิดจากน้ำหนักชั่งจริงได้ ระบบจะทำการตรวจสอบอีกครั้ง
		/// </summary>
		[JsonProperty("weight")]
		public double Weight { get; set; }
		/// <summary>
		/// Kept as text, like PackageID and DimPackageID, so ids with non-digit characters are
		/// allowed.
		/// </summary>
		[JsonProperty("price_scheme_id")]
		public string PriceSchemeId { get; set; }
		[JsonProperty("width")]
		public int? Width { get; set; }
		[JsonProperty("length")]
		public int? Length { get; set; }
		[JsonProperty("height")]
		public int? Height { get; set; }
		/// <summary>
		/// น้ำหนักที่นำมาคำนวณ ก่อนส่ง request hook api ภายนอก สามารถเป็น แบบ manual on webpos ได้
		/// </summary>
		[JsonProperty("chargeable_weight")]
		public double? ChargeableWeight { get; set; }
		/// <summary>
		/// Nothing in this type derives CBM or Factor from Width, Length and Height; they hold
		/// whatever the caller set, or null.
		/// </summary>
		[JsonProperty("cbm")]
		public double? CBM { get; set; }
		[JsonProperty("factor")]
		public double? Factor { get; set; }
	}
	/// <summary>
	/// Request body for saving one scan. Every nested part except D2HCod is marked [Required], so
	/// validation rejects a body that leaves out any other section.
	/// </summary>
	public class D2HSaveScanRequest
	{
		/// <summary>
		/// Run Number on table tb_d2h_running แยกตามสาขา และรับเป็น manual ในแต่ละ station หากมีการส่งซ้ำจะได้รับ Error Code=50
		/// </summary>
		[Required]
		[JsonProperty("d2h_no")]
		public string D2HNo { get; set; }
		/// <summary>
		/// Starts as string.Empty, so it never serializes as null. [Required] rejects empty strings
		/// by default, though, so an unset UserId still fails DataAnnotations validation.
		/// </summary>
		[Required]
		[JsonProperty("user_id")]
		public string UserId { get; set; } = string.Empty;
		/// <summary>
		/// ข้อมูลหลัก ผู้ส่ง-ผู้รับ แบบ flow เดียว scan และชั่งไปพร้อมกัน ส่ง D2HShipment.D2HScanItem
		/// </summary>
		[Required]
		[JsonProperty("d2h_scan_item")]
		public D2HScanItem D2HScanItem { get; set; }
		/// <summary>
		/// The MDE, package and transit sections are separate objects; each must be non-null to
		/// pass validation.
		/// </summary>
		[Required]
		[JsonProperty("d2h_mde")]
		public D2HMde D2HMde { get; set; }
		[Required]
		[JsonProperty("d2h_package")]
		public D2HPackage D2HPackage { get; set; }
		[Required]
		[JsonProperty("d2h_transit_info")]
		public D2HTransitInfo D2HTransitInfo { get; set; }
		/// <summary>
		/// รายการต่างๆ ที่จะใช้คำนวณ ค่า COD เช่น ค่าขนส่ง, ค่าประกัน, ค่า vas ฯลฯ
		/// </summary>
		[Required]
		[JsonProperty("d2h_cost")]
		public List<D2HCost> D2HCosts { get; set; }
		/// <summary>
		/// The only section without [Required]. When it is null, Json.NET's default settings still
		/// write "d2h_cod": null in the output.
		/// </summary>
		[JsonProperty("d2h_cod")]
		public D2HCod D2HCod { get; set; }
	}
	/// <summary>
	/// Request to turn scanned D2H items into shipments for one branch and user. BranchId and
	/// UserId start as string.Empty, while Hostname and Remark start as null.
	/// </summary>
	public class D2HConvertShipmentRequest
	{
		[Required]
		[JsonProperty("branch_id")]
		public string BranchId { get; set; } = string.Empty;
		[Required]
		[JsonProperty("user_id")]
		public string UserId { get; set; } = string.Empty;
		/// <summary>
		/// Hostname and Remark are optional and carry no validation attributes.
		/// </summary>
		[JsonProperty("hostname")]
		public string Hostname { get; set; }
		[JsonProperty("remark")]
		public string Remark { get; set; }
		/// <summary>
		/// รายการหมายเลข d2h ที่ ต้องการสร้าง shipment ถ้าบันทึกผิดให้ทำการ delete เลขที่บิล และสร้างบิลได้อีกครั้ง
		/// </summary>
		[JsonProperty("d2h_convert_shipments")]
		public List<D2HItem> D2HConvertShipments { get; set; }
	}
	/// <summary>
	/// The lookup models share the keys id, code and desc, so one payload shape fits each of them.
	/// Only this one has a nullable id.
	/// </summary>
	public class D2HCodTypeModel
	{
		[JsonProperty("id")]
		public int? ID { get; set; }
		[JsonProperty("code")]
		public string D2HCODCode { get; set; }
		[JsonProperty("desc")]
		public string D2HCODDesc { get; set; }
	}
	public class D2HCostTypeModel
	{
		[JsonProperty("id")]
		public int ID { get; set; }
		[JsonProperty("code")]
		public string D2HCostTypeCode { get; set; }
		[JsonProperty("desc")]
		public string D2HCostTypeDesc { get; set; }
	}
	public class D2HPriceZoneModel
	{
		[JsonProperty("id")]
		public int ID { get; set; }
		[JsonProperty("code")]
		public string D2HPriceZoneCode { get; set; }
		[JsonProperty("desc")]
		public string D2HPriceZoneDesc { get; set; }
	}
	/// <summary>
	/// Status entries have an id and description but no code key, unlike the other lookup models.
	/// </summary>
	public class D2HStatusModel
	{
		[JsonProperty("id")]
		public int ID { get; set; }
		[JsonProperty("desc")]
		public string D2HStatusDesc { get; set; }
	}
	/// <summary>
	/// One row of the shipment list, keyed by consignment number plus package sequence number.
	/// </summary>
	public class D2HShipment
	{
		[JsonProperty("consignment_no")]
		public string ConsignmentNo { get; set; }
		[JsonProperty("package_seq_no")]
		public int PackageSeqNo { get; set; }
		/// <summary>
		/// Defaults to string.Empty, so a row without d2h_no never holds null here.
		/// </summary>
		[JsonProperty("d2h_no")]
		public string D2HNo { get; set; } = string.Empty;
		[JsonProperty("created_shipment")]
		public bool CreatedShipment { get; set; }
		/// <summary>
		/// Non-nullable, so a missing key gives DateTime.MinValue. ShipmentDateTime below is
		/// nullable instead.
		/// </summary>
		[JsonProperty("save_datetime")]
		public System.DateTime SaveDateTime { get; set; }
		[JsonProperty("shipment_datetime")]
		public System.DateTime? ShipmentDateTime { get; set; }
	}
	/// <summary>
	/// A flat report row that joins scan, package, receipt, COD and cost columns, so one object
	/// holds everything a report line shows.
	/// </summary>
	public class D2HReportModel
	{
		[JsonProperty("id")]
		public int ID { get; set; }
		[JsonProperty("consignment_no")]
		public string ConsignmentNo { get; set; }
		[JsonProperty("package_seq_no")]
		public int PackageSeqNo { get; set; }
		[JsonProperty("created_shipment")]
		public bool CreatedShipment { get; set; }
		[JsonProperty("d2h_no")]
		public string D2HNo { get; set; }
		[JsonProperty("branch_id")]
		public string BranchID { get; set; }
		[JsonProperty("sender_name")]
		public string SenderName { get; set; }
		[JsonProperty("sender_mobile")]
		public string SenderMobile { get; set; }
		[JsonProperty("recipient_name")]
		public string RecipientName { get; set; }
		[JsonProperty("recipient_mobile")]
		public string RecipientMobile { get; set; }
		[JsonProperty("recipient_address")]
		public string RecipientAddress { get; set; }
		/// <summary>
		/// The key has no underscore between postal and code, unlike recipient_postal_code_id in
		/// the other types, and the value is text here rather than int.
		/// </summary>
		[JsonProperty("recipient_postalcode_id")]
		public string RecipientPostalcodeId { get; set; }
		[JsonProperty("service_code")]
		public string ServiceCode { get; set; }
		[JsonProperty("package_id")]
		public string PackageID { get; set; }
		/// <summary>
		/// Uses the key dim_weight_package_id, whereas D2HPackage and D2HManageItem bind
		/// dim_package_id.
		/// </summary>
		[JsonProperty("dim_weight_package_id")]
		public string DimWeightPackageID { get; set; }
		[JsonProperty("weight")]
		public double Weight { get; set; }
		[JsonProperty("width")]
		public int? Width { get; set; }
		[JsonProperty("length")]
		public int? Length { get; set; }
		[JsonProperty("height")]
		public int? Height { get; set; }
		[JsonProperty("chargeable_weight")]
		public double? ChargeableWeight { get; set; }
		[JsonProperty("cbm")]
		public double? CBM { get; set; }
		[JsonProperty("factor")]
		public double? Factor { get; set; }
		[JsonProperty("receipt_no")]
		public string ReceiptNo { get; set; }
		[JsonProperty("receipt_date")]
		public System.DateTime? ReceiptDate { get; set; }
		[JsonProperty("receipt_type")]
		public string ReceiptType { get; set; }
		[JsonProperty("qty")]
		public int Qty { get; set; }
		[JsonProperty("cms_order_no")]
		public string CMSOrderNo { get; set; }
		/// <summary>
		/// Non-nullable, so a row without COD reads as 0, unlike the nullable CODAmount in
		/// D2HTbShipment.
		/// </summary>
		[JsonProperty("cod_amount")]
		public decimal CodAmount { get; set; }
		[JsonProperty("cod_account")]
		public string CodAccount { get; set; }
		/// <summary>
		/// TRANS, RAS and FUEL are separate decimal amounts that this type never sums; each is 0
		/// when its key is absent.
		/// </summary>
		[JsonProperty("trans")]
		public decimal TRANS { get; set; }
		[JsonProperty("ras")]
		public decimal RAS { get; set; }
		[JsonProperty("fuel")]
		public decimal FUEL { get; set; }
		[JsonProperty("user_id")]
		public string UserID { get; set; }
	}
	/// <summary>
	/// GetD2HShipmentInformation Response
	/// </summary>
	public class D2HShipmentModel
	{
		/// <summary>
		/// เลขที่ใบรายการแบบใหม่
		/// </summary>
		[JsonProperty("d2h_no")]
		public string D2HNo { get; set; }
		/// <summary>
		/// เลขที่พัสดุที่ถูกสร้าง shipment แล้ว
		/// </summary>
		[JsonProperty("consignment_no")]
		public string ConsignmentNo { get; set; }
		/// <summary>
		/// The detail record for the consignment named above. It is null if tb_shipment is missing
		/// from the response.
		/// </summary>
		[JsonProperty("tb_shipment")]
		public D2HTbShipment TbShipment { get; set; }
		/// <summary>
		/// Both lists stay null when their keys are absent and can be empty when the response sends
		/// empty arrays.
		/// </summary>
		[JsonProperty("tb_shipment_vas")]
		public List<D2HTbShipmentVAS> TbShipmentVAS { get; set; }
		[JsonProperty("tb_package_detail")]
		public List<D2HTbPackageDetail> TbPackageDetail { get; set; }
	}
	/// <summary>
	/// Every member is a string or a nullable value type, so JSON nulls or missing keys never make
	/// deserialization fail; absent values simply read as null.
	/// </summary>
	public class D2HTbShipment
	{
		/// <summary>
		/// "60087035512428", // consignment_no
		/// </summary>
		[JsonProperty("consignment_no")]
		public string ConsignmentNo
		{
			get;
			set;
		}
		/// <summary>
		/// RecipientMobile1, RecipientMobile2 and RecipientTelephone are independent text fields;
		/// nothing here picks one or checks the format.
		/// </summary>
		[JsonProperty("recipient_mobile1")]
		public string RecipientMobile1
		{
			get;
			set;
		}
		/// <summary>
		/// "", // recipient_mobile2
		/// </summary>
		[JsonProperty("recipient_mobile2")]
		public string RecipientMobile2
		{
			get;
			set;
		}
		[JsonProperty("recipient_telephone")]
		public string RecipientTelephone
		{
			get;
			set;
		}
		/// <summary>
		/// "Recipient 158441096-1", // recipient_name
		/// </summary>
		[JsonProperty("recipient_name")]
		public string RecipientName
		{
			get;
			set;
		}
		/// <summary>
		/// "Recipient 158441096-1", // recipient_contact_person
		/// </summary>
		[JsonProperty("recipient_contact_person")]
		public string RecipientContactPerson
		{
			get;
			set;
		}
		/// <summary>
		/// "M", // recipient_gender
		/// </summary>
		[JsonProperty("recipient_gender")]
		public string RecipientGender
		{
			get;
			set;
		}
		[JsonProperty("recipient_email")]
		public string RecipientEmail
		{
			get;
			set;
		}
		[JsonProperty("recipient_address")]
		public string RecipientAddress
		{
			get;
			set;
		}
		/// <summary>
		/// "", // recipient_village
		/// </summary>
		[JsonProperty("recipient_village")]
		public string RecipientVillage
		{
			get;
			set;
		}
		/// <summary>
		/// "0", // recipient_moo
		/// </summary>
		[JsonProperty("recipient_moo")]
		public string RecipientMoo
		{
			get;
			set;
		}
		/// <summary>
		/// "2", // recipient_soi
		/// </summary>
		[JsonProperty("recipient_soi")]
		public string RecipientSoi
		{
			get;
			set;
		}
		/// <summary>
		/// null, // recipient_road
		/// </summary>
		[JsonProperty("recipient_road")]
		public string RecipientRoad
		{
			get;
			set;
		}
		/// <summary>
		/// "ต.ท่าศาลา", // recipient_district
		/// </summary>
		[JsonProperty("recipient_district")]
		public string RecipientDistrict
		{
			get;
			set;
		}
		/// <summary>
		/// "เมืองนครศรีธรรมราช", // recipient_amphur
		/// </summary>
		[JsonProperty("recipient_amphur")]
		public string RecipientAmphur
		{
			get;
			set;
		}
		/// <summary>
		/// "นครศรีธรรมราช", // recipient_province
		/// </summary>
		[JsonProperty("recipient_province")]
		public string RecipientProvince
		{
			get;
			set;
		}
		/// <summary>
		/// "80160", // recipient_postal_code
		/// </summary>
		[JsonProperty("recipient_postal_code")]
		public string RecipientPostalCode
		{
			get;
			set;
		}
		/// <summary>
		/// 342, // recipient_postal_code_id
		/// </summary>
		[JsonProperty("recipient_postal_code_id")]
		public string RecipientPostalCodeId
		{
			// Declared as string although the sample value is an unquoted number; Json.NET writes
			// a JSON integer token into a string property as its text, for example 342 becomes
			// "342".
			get;
			set;
		}
		[JsonProperty("sender_mobile1")]
		public string SenderMobile1
		{
			get;
			set;
		}
		/// <summary>
		/// "", // sender_mobile2
		/// </summary>
		[JsonProperty("sender_mobile2")]
		public string SenderMobile2
		{
			get;
			set;
		}
		[JsonProperty("sender_telephone")]
		public string SenderTelephone
		{
			get;
			set;
		}
		/// <summary>
		/// "test name yfpi", // sender_name
		/// </summary>
		[JsonProperty("sender_name")]
		public string SenderName
		{
			get;
			set;
		}
		[JsonProperty("sender_email")]
		public string SenderEmail
		{
			get;
			set;
		}
		/// <summary>
		/// "test sender_product", // sender_product
		/// </summary>
		[JsonProperty("sender_product")]
		public string SenderProduct
		{
			get;
			set;
		}
		[JsonProperty("real_sender_name")]
		public string RealSenderName
		{
			get;
			set;
		}
		/// <summary>
		/// "ND", // parcel_size
		/// </summary>
		[JsonProperty("parcel_size")]
		public string ParcelSize
		{
			get;
			set;
		}
		/// <summary>
		/// 50, // weight
		/// </summary>
		[JsonProperty("weight")]
		public double? Weight
		{
			get;
			set;
		}
		/// <summary>
		/// 211.82, // surcharge
		/// </summary>
		[JsonProperty("surcharge")]
		public decimal? Surcharge
		{
			// Surcharge and VASSurcharge are separate nullable decimals; no total is computed from
			// them in this type.
			get;
			set;
		}
		/// <summary>
		/// 0, // vas_surcharge
		/// </summary>
		[JsonProperty("vas_surcharge")]
		public decimal? VASSurcharge
		{
			get;
			set;
		}
		/// <summary>
		/// null, // created_by
		/// </summary>
		[JsonProperty("created_by")]
		public string CreatedBy
		{
			get;
			set;
		}
		/// <summary>
		/// "2023-04-27T08:29:00.080+07:00", // created_date
		/// </summary>
		[JsonProperty("created_date")]
		public System.DateTime? CreatedDate
		{
			// Json.NET's default date handling turns a string with an explicit UTC offset into a
			// local-time DateTime, so the original offset is not kept on the parsed value.
			get;
			set;
		}
		/// <summary>
		/// "2130", // branch_id
		/// </summary>
		[JsonProperty("branch_id")]
		public string BranchId
		{
			get;
			set;
		}
		/// <summary>
		/// "ND", // service_code
		/// </summary>
		[JsonProperty("service_code")]
		public string ServiceCode
		{
			get;
			set;
		}
		/// <summary>
		/// "ND2130140100001175568", // receipt_no
		/// </summary>
		[JsonProperty("receipt_no")]
		public string ReceiptNo
		{
			get;
			set;
		}
		/// <summary>
		/// 1, // status
		/// </summary>
		[JsonProperty("status")]
		public int? Status
		{
			get;
			set;
		}
		/// <summary>
		/// null, // status_date
		/// </summary>
		[JsonProperty("status_date")]
		public System.DateTime? StatusDate
		{
			get;
			set;
		}
		/// <summary>
		/// "POS_FACE", // hostname
		/// </summary>
		[JsonProperty("hostname")]
		public string Hostname
		{
			get;
			set;
		}
		/// <summary>
		/// 1, // cust_type     // 1 local 2 foreigner
		/// </summary>
		[JsonProperty("cust_type")]
		public int? CustType
		{
			get;
			set;
		}
		/// <summary>
		/// 1, // qty
		/// </summary>
		[JsonProperty("qty")]
		public int? Qty
		{
			get;
			set;
		}
		/// <summary>
		/// 0, // total_discount
		/// </summary>
		[JsonProperty("total_discount")]
		public decimal? TotalDiscount
		{
			get;
			set;
		}
		/// <summary>
		/// N/A, // remark
		/// </summary>
		[JsonProperty("remark")]
		public string Remark
		{
			get;
			set;
		}
		/// <summary>
		/// "", // id_card
		/// </summary>
		[JsonProperty("id_card")]
		public string IdCard
		{
			get;
			set;
		}
		/// <summary>
		/// "", // passport_no
		/// </summary>
		[JsonProperty("passport_no")]
		public string PassportNo
		{
			get;
			set;
		}
		/// <summary>
		/// "900-3006008-00", // route_code
		/// </summary>
		[JsonProperty("route_code")]
		public string RouteCode
		{
			get;
			set;
		}
		/// <summary>
		/// "80160-900-3006008-00", // linehual_route
		/// </summary>
		[JsonProperty("linehual_route")]
		public string LinehualRoute
		{
			get;
			set;
		}
		/// <summary>
		/// "1", // status_code
		/// </summary>
		[JsonProperty("status_code")]
		public string StatusCode
		{
			get;
			set;
		}
		/// <summary>
		/// null, // status_datetime
		/// </summary>
		[JsonProperty("status_datetime")]
		public System.DateTime? StatusDatetime
		{
			get;
			set;
		}
		/// <summary>
		/// null, // lp_printed
		/// </summary>
		[JsonProperty("lp_printed")]
		public bool? LPPrinted
		{
			// A three-state flag: null is distinct from false, so checks must decide how to treat
			// a missing value.
			get;
			set;
		}
		/// <summary>
		/// null, // is_mde
		/// </summary>
		[JsonProperty("is_mde")]
		public bool? IsMde
		{
			get;
			set;
		}
		/// <summary>
		/// null, // declare_value
		/// </summary>
		[JsonProperty("declare_value")]
		public decimal? DeclareValue
		{
			get;
			set;
		}
		/// <summary>
		/// null, // cod_amount
		/// </summary>
		[JsonProperty("cod_amount")]
		public decimal? CODAmount
		{
			get;
			set;
		}
		/// <summary>
		/// null, // cod_account_id
		/// </summary>
		[JsonProperty("cod_account_id")]
		public string CODAccountId
		{
			get;
			set;
		}
		/// <summary>
		/// null, // member_id
		/// </summary>
		[JsonProperty("member_id")]
		public string MemberId
		{
			get;
			set;
		}
		/// <summary>
		/// 10.58, // total_vat
		/// </summary>
		[JsonProperty("total_vat")]
		public decimal? TotalVat
		{
			get;
			set;
		}
		/// <summary>
		/// null, // seal_no
		/// </summary>
		[JsonProperty("seal_no")]
		public string SealNo
		{
			get;
			set;
		}
		/// <summary>
		/// false, // sat_del
		/// </summary>
		[JsonProperty("sat_del")]
		public bool? SATDel
		{
			get;
			set;
		}
		/// <summary>
		/// false, // is_pkg_std
		/// </summary>
		[JsonProperty("is_pkg_std")]
		public bool? IsPkgStd
		{
			get;
			set;
		}
		/// <summary>
		/// null, // cms_order_no
		/// </summary>
		[JsonProperty("cms_order_no")]
		public string CMSOrderNo
		{
			get;
			set;
		}
		/// <summary>
		/// null, // pickup_date
		/// </summary>
		[JsonProperty("pickup_date")]
		public System.DateTime? PickupDate
		{
			get;
			set;
		}
		/// <summary>
		/// "Cashier-101", // receipt_staff
		/// </summary>
		[JsonProperty("receipt_staff")]
		public string ReceiptStaff
		{
			get;
			set;
		}
		/// <summary>
		/// "Walk-in", // shipment_type
		/// </summary>
		[JsonProperty("shipment_type")]
		public string ShipmentType
		{
			get;
			set;
		}
		/// <summary>
		/// null, // scl_location
		/// </summary>
		[JsonProperty("scl_location")]
		public string SclLocation
		{
			get;
			set;
		}
		/// <summary>
		/// null, // booking_no
		/// </summary>
		[JsonProperty("booking_no")]
		public string BookingNo
		{
			get;
			set;
		}
		[JsonProperty("updated_by")]
		public string UpdatedBy
		{
			get;
			set;
		}
		/// <summary>
		/// "2023-04-27T10:17:25.473+07:00", // updated_date
		/// </summary>
		[JsonProperty("updated_date")]
		public System.DateTime? UpdatedDate
		{
			get;
			set;
		}
		/// <summary>
		/// null, // cod_account_group
		/// </summary>
		[JsonProperty("cod_account_group")]
		public string CODAccountGroup
		{
			get;
			set;
		}
		/// <summary>
		/// null, // min_coverage
		/// </summary>
		[JsonProperty("min_coverage")]
		public decimal? MinCoverage
		{
			get;
			set;
		}
		/// <summary>
		/// null, // file_url
		/// </summary>
		[JsonProperty("file_url")]
		public string FileUrl
		{
			get;
			set;
		}
		/// <summary>
		/// null, // cod_surcharge_percentage
		/// </summary>
		[JsonProperty("cod_surcharge_percentage")]
		public decimal? CODSurchargePercentage
		{
			get;
			set;
		}
		/// <summary>
		/// "2023-04-28T17:00:00.000+07:00", // est_del_date
		/// </summary>
		[JsonProperty("est_del_date")]
		public System.DateTime? ESTDelDate
		{
			// Nullable here, unlike D2HTransitInfo.EstDelDate, so a shipment with no estimated
			// delivery date still deserializes.
			get;
			set;
		}
		/// <summary>
		/// "2023-05-03T18:28:00.000+07:00", // cutoff_time
		/// </summary>
		[JsonProperty("cutoff_time")]
		public System.DateTime? CutoffTime
		{
			get;
			set;
		}
		/// <summary>
		/// null, // cod_account_select
		/// </summary>
		[JsonProperty("cod_account_select")]
		public bool? CODAccountSelect
		{
			get;
			set;
		}
		/// <summary>
		/// null, // shipment_priority
		/// </summary>
		[JsonProperty("shipment_priority")]
		public int? ShipmentPriority
		{
			get;
			set;
		}
		/// <summary>
		/// "P0000000001", // product_code
		/// </summary>
		[JsonProperty("product_code")]
		public string ProductCode
		{
			get;
			set;
		}
		[JsonProperty("product_description")]
		public string ProductDescription
		{
			get;
			set;
		}
		/// <summary>
		/// null, // operation_area_code
		/// </summary>
		[JsonProperty("operation_area_code")]
		public string OperationAreaCode
		{
			get;
			set;
		}
		/// <summary>
		/// null, // package_list
		/// </summary>
		[JsonProperty("package_list")]
		public string PackageList
		{
			// Held as a single string, not a list; any splitting into packages happens outside
			// this type.
			get;
			set;
		}
		/// <summary>
		/// "100001", // dc_code
		/// </summary>
		[JsonProperty("dc_code")]
		public string DCCode
		{
			get;
			set;
		}
		/// <summary>
		/// "71-NDTP13-0004", // dc_zone
		/// </summary>
		[JsonProperty("dc_zone")]
		public string DCZone
		{
			get;
			set;
		}
		/// <summary>
		/// null, // sop_date
		/// </summary>
		[JsonProperty("sop_date")]
		public System.DateTime? SOPDate
		{
			get;
			set;
		}
		/// <summary>
		/// "HINSOM", // batch_type
		/// </summary>
		[JsonProperty("batch_type")]
		public string BatchType
		{
			get;
			set;
		}
		/// <summary>
		/// 0, // total_discountras
		/// </summary>
		[JsonProperty("total_discountras")]
		public decimal? TotalDiscountRAS
		{
			// TotalDiscountRAS and QtyRAS are kept apart from TotalDiscount and Qty above; this
			// type does not combine them.
			get;
			set;
		}
		/// <summary>
		/// 0, // qty_ras
		/// </summary>
		[JsonProperty("qty_ras")]
		public int? QtyRAS
		{
			get;
			set;
		}
		/// <summary>
		/// null, // individualgrade
		/// </summary>
		[JsonProperty("individualgrade")]
		public string IndividualGrade
		{
			get;
			set;
		}
		/// <summary>
		/// null, // product_item_id
		/// </summary>
		[JsonProperty("product_item_id")]
		public int? ProductItemId
		{
			get;
			set;
		}
		/// <summary>
		/// null // product_item_remark
		/// </summary>
		[JsonProperty("product_item_remark")]
		public string ProductItemRemark
		{
			get;
			set;
		}
	}
	/// <summary>
	/// One value-added-service line for a consignment at a branch. A consignment's VAS lines arrive
	/// as the TbShipmentVAS list of D2HShipmentModel.
	/// </summary>
	public class D2HTbShipmentVAS
	{
		/// <summary>
		/// "2130", // branch_id
		/// </summary>
		[JsonProperty("branch_id")]
		public string BranchId
		{
			get;
			set;
		}
		/// <summary>
		/// 60087035530048, // consignment_no
		/// </summary>
		[JsonProperty("consignment_no")]
		public string ConsignmentNo
		{
			// Text, although the sample shows an unquoted number; Json.NET reads a JSON integer
			// into this string property as its digits.
			get;
			set;
		}
		/// <summary>
		/// "DOCTER", // vas_id
		/// </summary>
		[JsonProperty("vas_id")]
		public string VASId
		{
			get;
			set;
		}
		/// <summary>
		/// "เอกสาร", // vas_description
		/// </summary>
		[JsonProperty("vas_description")]
		public string VASDescription
		{
			get;
			set;
		}
		/// <summary>
		/// 35, // amount
		/// </summary>
		[JsonProperty("amount")]
		public decimal? Amount
		{
			// Amount and VATAmount are stored separately and never added together here. Both are
			// null when their key is absent.
			get;
			set;
		}
		/// <summary>
		/// 1, // qty
		/// </summary>
		[JsonProperty("qty")]
		public int? Qty
		{
			// Nullable, so a line without qty reads as null rather than 1 or 0.
			get;
			set;
		}
		/// <summary>
		/// 2.45, // vat_amount
		/// </summary>
		[JsonProperty("vat_amount")]
		public decimal? VATAmount
		{
			get;
			set;
		}
		/// <summary>
		/// null // remark
		/// </summary>
		[JsonProperty("remark")]
		public string Remark
		{
			get;
			set;
		}
	}
}
