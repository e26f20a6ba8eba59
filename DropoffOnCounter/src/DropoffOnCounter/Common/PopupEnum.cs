/*
 * Holds confirmation-popup texts as a SmartEnum with a single instance; the Thai name and value
 * passed to the base are the same strings returned by TextConfirm and TextClose, and Detail
 * carries the prompt body.
 */
using Ardalis.SmartEnum;

namespace DropoffOnCounter.Common
{
    public abstract class PopupEnum : SmartEnum<PopupEnum, string>
    {
        PopupEnum(string name, string value) : base(name, value)
        {

        }


        public abstract string Detail { get; }
        public abstract string TextConfirm { get; }
        public abstract string TextClose { get; }

        /// <summary>
        /// As the only instance, it is the only popup FromName or FromValue can return.
        /// </summary>
        public static readonly PopupEnum printLPAll = new PrintLPAll();

        private class PrintLPAll : PopupEnum
        {
            public PrintLPAll():base("ยืนยัน","กลับไปหน้าก่อน")
            {

            }
            public override string Detail
            {
                get { return "คุณยืนยันที่จะพิมพ์ใบปะหน้าในรายการที่คุณเลือกทั้งหมดใช่หรือไม่"; }
            }

            public override string TextConfirm
            {
                get { return "ยืนยัน"; }
            }

            public override string TextClose
            {
                get { return "กลับไปหน้าก่อน"; }
            }

           
        }

    }
}
