/*
 * Catalogues user-facing warning dialogs as SmartEnum instances, with Name holding the Thai title
 * and Value the Thai message. The private constructor limits them to the static fields listed. Ten
 * entries share the same title, so Name does not identify a warning; use the field itself.
 */
using Ardalis.SmartEnum;

namespace DropoffOnCounter.Common
{
    public class WarningEnum : SmartEnum<WarningEnum, string>
    {
        WarningEnum(string name, string value) : base(name, value)
        {

        }
        
        public static readonly WarningEnum connectionError = new WarningEnum("ไม่สามารถเชื่อมต่อ internet ได้", "กรุณาติดต่อเจ้าหน้าที่เพื่อตรวจสอบ");
        public static readonly WarningEnum keywordKFError = new WarningEnum("แจ้งเตือน", "คุณกรอกหมายเลขโทรศัพท์ผิดหรือหมายเลขนี้ไม่ได้ลงทะเบียนกับทางเคอีเอ็กซ์เฟรนด์ไว้ กรุณากรอกหมายเลขใหม่หรือกรอกหมายเลขที่ลงทะเบียนไว้");
        public static readonly WarningEnum consignmentOverMax = new WarningEnum("แจ้งเตือน", "จำนวน con เกิน 100 รายการกรุณาเลือกให้เท่ากับ 100 รายการ");
        /// <summary>
        /// Messages such as this one contain \n, so they span two lines wherever the displaying
        /// control renders line breaks.
        /// </summary>
        public static readonly WarningEnum consignmentNotMatching = new WarningEnum("แจ้งเตือน", "พัสดุนี้ไม่อยู่ในรายการการจัดส่งที่คุณเลือก\nโปรดสแกนพัสดุที่อยู่ในรายการการจัดส่งที่คุณเลือกเท่านั้น");
        public static readonly WarningEnum pleasePrintLPBefore = new WarningEnum("แจ้งเตือน", "กรุณาปริ้นใบปะหน้าก่อน");
        public static readonly WarningEnum getBatchNoError = new WarningEnum("แจ้งเตือน", "ไม่สามารถดึงข้อมูล\nBatch No ได้");
        public static readonly WarningEnum getConsignmentError = new WarningEnum("แจ้งเตือน", "ไม่ได้สามารถดึงข้อมูล Consignment ได้");
        /// <summary>
        /// The message ends with a colon and nothing after it, as does recordPrintError below.
        /// </summary>
        public static readonly WarningEnum shipmentNotComplete = new WarningEnum("แจ้งเตือน", "บันทึกสถานะ Shipment ไม่สำเร็จ con :" );
        public static readonly WarningEnum recordPrintError = new WarningEnum("แจ้งเตือน", "บันทึกสถานะปริ้นไม่สำเร็จ Con:" );
        /// <summary>
        /// This entry and recordReceiveError share the same English Value, so Value is not unique
        /// either.
        /// </summary>
        public static readonly WarningEnum getDepositRecord = new WarningEnum("ไม่สามารถดึงข้อมูลใบนำฝากได้","API Not Response");
        public static readonly WarningEnum recordReceiveError = new WarningEnum("ไม่สามารถสร้างบันทึก Reveiced ได้", "API Not Response");
        public static readonly WarningEnum getBatchNoRecord = new WarningEnum("แจ้งเตือน", "ไม่มีข้อมูล Batch No กรุณากรอก เบอร์โทรศัพท์ หรือสแกน my QR ในแอพลิเคชั่นใหม่อีกครั้ง");
        public static readonly WarningEnum notHaveBatch = new WarningEnum("แจ้งเตือน", "ไม่มีพัสดุที่ต้องนำส่ง");
    }
}
