/*
 * Converts loosely typed values used across the point-of-sale code: strings to numbers, dates and
 * booleans, DataSets to and from XML and JSON, byte arrays to images, and amounts to Thai baht
 * words for receipts. The number, date and boolean parsers catch every exception and return a
 * fallback (0, false, null or an empty string), so a caller cannot tell a failed parse from a real
 * zero. The JSON, XML and DataSet converters call one another and log what they catch, with the
 * input or DataSet name, to the shared static log before returning an empty result. BahtText gets
 * each digit's word from NumType.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using WinPos.Log;

namespace WinPos.Common
{
    public static class ParseUtil
    {
        /// <summary>
        /// Parses with Convert.ToInt32 under the current culture. Any string that is not a plain
        /// whole number, such as "12.5", "1,000" or a value outside the int range, yields 0.
        /// </summary>
        public static int ParseStringToFormatNumberInteger(this string text)
        {
            try
            {
                return Convert.ToInt32(text);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Strips every comma first, so "1,234" parses to 1234. Despite the nullable return type,
        /// every path returns a value. A failure, including a null input whose Replace call throws,
        /// gives 0 and never null.
        /// </summary>
        public static int? ParseStringToFormatNumberIntegerHaveCommaAndNullable(this string text)
        {

            try
            {
                return (Convert.ToInt32(text.Replace(",", string.Empty)));
            }
            catch (Exception ex)
            {
                return 0;
            }


        }
        /// <summary>
        /// Uses the current culture's decimal and group separators. Any parse failure returns 0.
        /// </summary>
        public static double ParseStringToFormatNumberDouble(this string text)
        {
            try
            {
                return Convert.ToDouble(text);
            }
            catch (Exception ex)
            {
                return 0d;
            }
        }
        /// <summary>
        /// Rounds halves upward: the fraction above the floor decides, so 2.5 gives 3 and 2.4 gives
        /// 2. For negatives the same test rounds toward positive infinity: -2.5 has floor -3 and
        /// fraction 0.5, so it gives -2. A result outside the int range makes the cast throw, and
        /// the method then returns 0.
        /// </summary>
        public static int ConvertDecimalRoundNumberToInteger(decimal number)
        {
            try
            {
                if (number - Math.Floor(number) >= 0.5m)
                {
                    return (int)Math.Ceiling(number);
                }
                return (int)Math.Floor(number);
            }
            catch (Exception ex)
            {

                return 0;
            }
        }
        /// <summary>
        /// Removes commas before converting, so "1,234.50" becomes 1234.50. Unparsable or null text
        /// gives 0.
        /// </summary>
        public static decimal ParseStringToFormatNumberDecimalHaveComma(this string text)
        {
            try
            {
                return Convert.ToDecimal(text.Replace(",", string.Empty));
            }
            catch (Exception ex)
            {
                return 0;
            }


        }
        /// <summary>
        /// Unlike the comma-stripping version, this passes the text to Convert.ToDecimal unchanged
        /// under the current culture. Any failure gives 0.
        /// </summary>
        public static decimal ParseStringToFormatNumberDecimal(this string text)
        {
            try
            {
                return Convert.ToDecimal(text);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Null becomes an empty string; anything else uses its own ToString.
        /// </summary>
        public static string ParseObjectToString(object text)
        {
            try
            {
                return (text ?? "").ToString();
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
        public static bool IsNumber(string text)
        {
            try
            {
                double i = Convert.ToDouble(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Behaves the same as ParseStringToFormatNumberInteger, but is not an extension method.
        /// </summary>
        public static int ParseStringToFormatNumberInterger(string text)
        {
            try
            {
                return Convert.ToInt32(text);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Narrows a long to int. A value outside the int range makes Convert.ToInt32 throw, so the
        /// method returns 0 instead of a truncated value.
        /// </summary>
        public static int ParseLongToFormatNumberInterger(long text)
        {
            try
            {
                return Convert.ToInt32(text);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// The given culture decides how the text is read, including day and month order. Text that
        /// does not parse returns null rather than a default date.
        /// </summary>
        public static DateTime? ParseStringToFormatDatetime(string text, System.Globalization.CultureInfo culture)
        {
            try
            {
                return Convert.ToDateTime(text, culture);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Object form of the date parser: a boxed DateTime converts directly, strings parse with
        /// the given culture, and anything that cannot convert returns null.
        /// </summary>
        public static DateTime? ParseObjectToFormatDatetime(object text, System.Globalization.CultureInfo culture)
        {
            try
            {
                return Convert.ToDateTime(text, culture);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Builds a mask of the text's shape by keeping commas and dots and replacing every other
        /// character with X, so "1,234.50" becomes "X,XXX.XX". A null text throws on Length, and
        /// the method then returns null.
        /// </summary>
        public static string ParseObjectToX(string text)
        {
            try
            {
                string textTemporary = string.Empty;
                for (int i = 0; i < text.Length; i++)
                {
                    string xString = string.Empty;
                    xString = ",.".Contains(text[i]) ? ParseObjectToString(text[i]) : "X";
                    textTemporary += xString;
                }
                return textTemporary;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Numeric text maps "0" to false and "1" to true; any other numeric text, such as "2" or
        /// "1.0", falls to the default case and stays false. Non-numeric text goes through
        /// Convert.ToBoolean, which accepts "true" or "false" in any letter case. Anything else
        /// throws and yields false.
        /// </summary>
        public static bool ParseStringToBoolean(string input)
        {
            bool result = false;
            try
            {
                if (IsNumber(input))
                {
                    switch (input)
                    {
                        case "0":
                            result = false;
                            break;
                        case "1":
                            result = true;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    result = Convert.ToBoolean(input);
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the Thai word for one digit, with index telling where the digit sits. Zero is
        /// spelled only at index 1, the lone-digit case, and is silent at index 2, so a trailing
        /// zero adds nothing. One is เอ็ด at index 2, which BahtText passes for a final units digit
        /// (21 gives ยี่สิบเอ็ด), and หนึ่ง at index 1 or any index above 2. Digits 2 to 9 ignore
        /// index. Zero at an index above 2, and any value outside 0 to 9, return an empty string.
        /// </summary>
        public static string NumType(int value, int index)
        {
            if (value == 0)
            {
                if (index == 1) return "ศูนย์";
                if (index == 2) return "";
            }
            else if (value == 1)
            {
                if (index == 1 || index > 2) return "หนึ่ง";
                if (index == 2) return "เอ็ด";
            }
            else
            {
                if (value == 2) return "สอง";
                if (value == 3) return "สาม";
                if (value == 4) return "สี่";
                if (value == 5) return "ห้า";
                if (value == 6) return "หก";
                if (value == 7) return "เจ็ด";
                if (value == 8) return "แปด";
                if (value == 9) return "เก้า";
            }

            return "";
        }

        /// <summary>
        /// Spells an amount in Thai words for receipts: the integer part in baht, then any satang.
        /// Zero returns the fixed no-charge text instead of words. Example: 21.50 gives
        /// ยี่สิบเอ็ดบาทห้าสิบสตางค์.
        /// </summary>
        public static string BahtText(double amount)
        {
            if (amount == 0) return "** ไม่คิดค่าบริการ **";
            // The format always writes at least one integer digit and rounds to exactly two
            // decimals, so 21.5 becomes "21.50" and 7 becomes "7.00". It uses the current
            // culture's separator, and the split on '.' below depends on that separator being a
            // dot.
            String strAmount = amount.ToString("###0.#0");
            // isBaht is never reassigned, so every branch appends บาท; ถ้วน is appended only when
            // no satang follow.
            bool isBaht = true;
            bool HaveSatang = false;
            string text = string.Empty;
            try
            {
                if (strAmount == string.Empty)
                {
                    text = "";
                }

                text = "";

                string numText = "";
                // tmpArray[0] holds the integer digits and tmpArray[1] the decimal digits.
                // HaveSatang is true only when the decimals are not all zeros, so "21.50" keeps
                // satang and "21.00" does not.
                string[] tmpArray = strAmount.Split('.');
                HaveSatang = tmpArray.Length > 1 && tmpArray[1].Trim('0') != "";
                int NumberValue = int.Parse(tmpArray[0]);
                // len_int picks the branch below. Each branch reads digits by position from
                // strAmount itself, which works because the integer digits come first in that
                // string.
                int len_int = tmpArray[0].Length;

                string intText;
                // One integer digit: 0.50 gives ศูนย์บาท followed by the satang words, and 5.00
                // gives ห้าบาทถ้วน.
                if (len_int == 1)
                {
                    numText = NumType(NumberValue, 1);
                    if (isBaht) numText += "บาท";
                    if (!HaveSatang) numText += "ถ้วน";

                }
                else if (len_int == 2)
                {
                    // In the two-digit case, 10 to 19 and 20 to 29 use fixed tens words, so the
                    // tens digit 1 or 2 is never spelled. The units digit then goes through
                    // NumType with index 2, where zero is silent and one reads เอ็ด, so 11 gives
                    // สิบเอ็ด.
                    if (NumberValue >= 10 && NumberValue < 20)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                        numText = "สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 20 && NumberValue < 30)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                        numText = "ยี่สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 30 && NumberValue < 100)
                    {
                        // For 30 to 99 the tens digit is spelled before สิบ. For 45, digits 4 and
                        // 5 give สี่สิบห้า.
                        int TmpNumberValue = int.Parse(strAmount.Trim().Substring(0, 1));
                        numText = NumType(TmpNumberValue, 2) + "สิบ";
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                        numText += NumType(TmpNumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                }
                else if (len_int == 3)
                {
                    // Three digits: the hundreds digit uses index 3, so 1 reads หนึ่ง, followed by
                    // ร้อย. The last two digits, taken together as one number, then choose the
                    // same teens, twenties and 30 to 99 handling as the two-digit case.
                    int TmpNumberValue = int.Parse(strAmount.Trim().Substring(0, 1));
                    numText = NumType(TmpNumberValue, 3) + "ร้อย";
                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 2));
                    NumberValue = TmpNumberValue;
                    // Below 10 the last two digits act as a single units digit: 105 gives
                    // หนึ่งร้อยห้า, 100 adds nothing after ร้อย, and 101 ends in เอ็ด.
                    if (NumberValue < 10)
                    {
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                    else if (NumberValue >= 10 && NumberValue < 20)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                        numText += "สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 20 && NumberValue < 30)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                        numText += "ยี่สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 30 && NumberValue < 100)
                    {
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                        numText += NumType(TmpNumberValue, 2) + "สิบ";
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                        numText += NumType(TmpNumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }

                }
                else if (len_int == 4)
                {
                    // Four digits add a thousands word, and a zero hundreds digit adds neither a
                    // digit word nor ร้อย. For example, 1234.00 gives หนึ่งพัน, then สองร้อย, then
                    // 34 gives สามสิบสี่, then บาท and, with no satang, ถ้วน.
                    int TmpNumberValue = int.Parse(strAmount.Trim().Substring(0, 1));
                    numText = NumType(TmpNumberValue, 4) + "พัน";
                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                    numText += NumType(TmpNumberValue, 4);
                    if (TmpNumberValue > 0) numText += "ร้อย";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(2, 2));
                    NumberValue = TmpNumberValue;
                    if (NumberValue < 10)
                    {
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                    else if (NumberValue >= 10 && NumberValue < 20)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(3, 1));
                        numText += "สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 20 && NumberValue < 30)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(3, 1));
                        numText += "ยี่สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 30 && NumberValue < 100)
                    {
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                        numText += NumType(TmpNumberValue, 2) + "สิบ";
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(3, 1));
                        numText += NumType(TmpNumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }

                }
                else if (len_int == 5)
                {
                    // Five digits start with the ten-thousands word, and each middle digit that is
                    // zero is skipped along with its place word. A units value below 10 here uses
                    // index 5, so a final 1 reads หนึ่ง rather than เอ็ด.
                    int TmpNumberValue = int.Parse(strAmount.Trim().Substring(0, 1));
                    numText = NumType(TmpNumberValue, 5) + "หมื่น";
                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                    numText += NumType(TmpNumberValue, 5);
                    if (TmpNumberValue > 0) numText += "พัน";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                    numText += NumType(TmpNumberValue, 5);
                    if (TmpNumberValue > 0) numText += "ร้อย";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(3, 2));
                    NumberValue = TmpNumberValue;
                    if (NumberValue < 10)
                    {
                        numText += NumType(NumberValue, 5);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                    else if (NumberValue >= 10 && NumberValue < 20)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(4, 1));
                        numText += "สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 20 && NumberValue < 30)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(4, 1));
                        numText += "ยี่สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 30 && NumberValue < 100)
                    {
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(3, 1));
                        numText += NumType(TmpNumberValue, 2) + "สิบ";
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(4, 1));
                        numText += NumType(TmpNumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                }
                else if (len_int == 6)
                {
                    // Six digits follow the same pattern from the hundred-thousands place down,
                    // and the units-below-10 case uses index 6.
                    int TmpNumberValue = int.Parse(strAmount.Trim().Substring(0, 1));
                    numText = NumType(TmpNumberValue, 6) + "แสน";
                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                    numText += NumType(TmpNumberValue, 6);
                    if (TmpNumberValue > 0) numText += "หมื่น";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                    numText += NumType(TmpNumberValue, 6);
                    if (TmpNumberValue > 0) numText += "พัน";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(3, 1));
                    numText += NumType(TmpNumberValue, 6);
                    if (TmpNumberValue > 0) numText += "ร้อย";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(4, 2));
                    NumberValue = TmpNumberValue;
                    if (NumberValue < 10)
                    {
                        numText += NumType(NumberValue, 6);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                    else if (NumberValue >= 10 && NumberValue < 20)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(5, 1));
                        numText += "สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 20 && NumberValue < 30)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(5, 1));
                        numText += "ยี่สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 30 && NumberValue < 100)
                    {
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(4, 1));
                        numText += NumType(TmpNumberValue, 2) + "สิบ";
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(5, 1));
                        numText += NumType(TmpNumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                }
                else if (len_int == 7)
                {
                    // Seven digits start at the millions place, so 9,999,999.99 is the largest
                    // amount whose integer part gets words.
                    int TmpNumberValue = int.Parse(strAmount.Trim().Substring(0, 1));
                    numText = NumType(TmpNumberValue, 7) + "ล้าน";
                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(1, 1));
                    numText += NumType(TmpNumberValue, 7);
                    if (TmpNumberValue > 0) numText += "แสน";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(2, 1));
                    numText += NumType(TmpNumberValue, 7);
                    if (TmpNumberValue > 0) numText += "หมื่น";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(3, 1));
                    numText += NumType(TmpNumberValue, 7);
                    if (TmpNumberValue > 0) numText += "พัน";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(4, 1));
                    numText += NumType(TmpNumberValue, 7);
                    if (TmpNumberValue > 0) numText += "ร้อย";

                    TmpNumberValue = int.Parse(strAmount.Trim().Substring(5, 2));
                    NumberValue = TmpNumberValue;
                    if (NumberValue < 10)
                    {
                        numText += NumType(NumberValue, 7);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                    else if (NumberValue >= 10 && NumberValue < 20)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(6, 1));
                        numText += "สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 20 && NumberValue < 30)
                    {
                        NumberValue = int.Parse(strAmount.Trim().Substring(6, 1));
                        numText += "ยี่สิบ";
                        numText += NumType(NumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";

                    }
                    else if (NumberValue >= 30 && NumberValue < 100)
                    {
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(5, 1));
                        numText += NumType(TmpNumberValue, 2) + "สิบ";
                        TmpNumberValue = int.Parse(strAmount.Trim().Substring(6, 1));
                        numText += NumType(TmpNumberValue, 2);
                        if (isBaht) numText += "บาท";
                        if (!HaveSatang) numText += "ถ้วน";
                    }
                }

                // An integer part longer than seven digits matches no branch and leaves the baht
                // words empty, so only the satang words remain.
                intText = numText;
                numText = "";
                // Satang use the same tens logic as the integer part but end in สตางค์ instead of
                // บาท. "00" matches none of the value ranges and adds no satang words; the integer
                // part has already ended in ถ้วน.
                if (tmpArray.Length > 1)
                {
                    if (tmpArray[1].Length == 1)
                    {
                        NumberValue = int.Parse(tmpArray[1]);
                        numText = NumType(NumberValue, 1);
                        if (isBaht) numText += "สตางค์";
                    }
                    else if (tmpArray[1].Length == 2)
                    {
                        NumberValue = int.Parse(tmpArray[1]);
                        if (NumberValue >= 10 && NumberValue < 20)
                        {
                            NumberValue = int.Parse(tmpArray[1].Trim().Substring(1, 1));
                            numText = "สิบ";
                            numText += NumType(NumberValue, 2);
                            if (isBaht) numText += "สตางค์";

                        }
                        else if (NumberValue >= 20 && NumberValue < 30)
                        {
                            NumberValue = int.Parse(tmpArray[1].Trim().Substring(1, 1));
                            numText = "ยี่สิบ";
                            numText += NumType(NumberValue, 2);
                            if (isBaht) numText += "สตางค์";

                        }
                        else if (NumberValue >= 30 && NumberValue < 100)
                        {
                            int TmpNumberValue = int.Parse(tmpArray[1].Trim().Substring(0, 1));
                            numText = NumType(TmpNumberValue, 2) + "สิบ";
                            TmpNumberValue = int.Parse(tmpArray[1].Trim().Substring(1, 1));
                            numText += NumType(TmpNumberValue, 2);
                            if (isBaht) numText += "สตางค์";
                        }
                        else if (NumberValue < 10 && NumberValue != 0)
                        {
                            numText += NumType(NumberValue, 2);
                            if (isBaht) numText += "สตางค์";
                        }
                        else
                            numText = numText ?? "";
                    }
                }
                text = intText + numText;
            }
            catch
            {
                // Any exception in the spelling steps returns this fixed message instead of words.
                text = "Over Max Length! OR Empty!";
            }
            return text;
        }

        /// <summary>
        /// Replaces DBNull with a default for the requested type (empty string, 0, 0.0, the current
        /// time or false), then checks that the value converts to that type. The conversions only
        /// test convertibility and their results are discarded, so the returned object keeps its
        /// original runtime type: IntType given the string "12" returns the string "12", not an
        /// int. The DBNull default for DcmType is the double 0.0, not a decimal.
        /// </summary>
        public static object CheckDBNull(object obj, enumObjectType ObjectType = enumObjectType.StrType)
        {
            try
            {
                object result = obj;
                //IS DBNull set tobe Empty
                if (ObjectType == enumObjectType.StrType & Information.IsDBNull(obj)) result = ""; else if (ObjectType == enumObjectType.IntType & Information.IsDBNull(obj)) result = 0; else if (ObjectType == enumObjectType.DblType & Information.IsDBNull(obj)) result = 0.0; else if (ObjectType == enumObjectType.DcmType & Information.IsDBNull(obj)) result = 0.0; else if (ObjectType == enumObjectType.DateType & Information.IsDBNull(obj)) result = DateTime.Now; else if (ObjectType == enumObjectType.BoolType & Information.IsDBNull(obj)) result = false;

                //Check Objecttype
                if (ObjectType == enumObjectType.StrType)
                {
                    _ = Convert.ToString(result);
                }
                else if (ObjectType == enumObjectType.IntType)
                {
                    _ = Convert.ToInt32(result);
                }
                else if (ObjectType == enumObjectType.DblType)
                {
                    _ = Convert.ToDouble(result);
                }
                else if (ObjectType == enumObjectType.DcmType)
                {
                    _ = Convert.ToDecimal(result);
                }
                else if (ObjectType == enumObjectType.DateType)
                {
                    // A date held as a string is accepted when it converts; otherwise it falls
                    // back to DateTime.Now.
                    _ = Convert.ToDateTime(result);
                }
                else if (ObjectType == enumObjectType.BoolType)
                {
                    _ = Convert.ToBoolean(result);
                }
                return result;
            }
            catch (Exception)
            {
                // A value that does not convert gets the same defaults as DBNull. DcmType has no
                // case here, so an unconvertible value passed as DcmType is returned unchanged.
                object result = obj;
                if (ObjectType == enumObjectType.StrType) result = ""; else if (ObjectType == enumObjectType.IntType) result = 0; else if (ObjectType == enumObjectType.DblType) result = 0.0; else if (ObjectType == enumObjectType.DateType) result = DateTime.Now; else if (ObjectType == enumObjectType.BoolType) result = false;
                return result;
            }
        }

        /// <summary>
        /// Serializes with BinaryFormatter into memory. The object graph must be serializable or
        /// Serialize throws, and nothing here catches that. Null returns null rather than an empty
        /// array.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return null;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, obj);
            return ms.ToArray();
        }
        /// <summary>
        /// Newtonsoft turns the JSON into an XmlDocument whose root element comes from the JSON's
        /// top-level property. The document is then written out as an unindented string. Any
        /// failure is logged with the JSON and returns an empty string.
        /// </summary>
        public static string JsonToXml(string json)
        {
            try
            {
                XmlDocument doc = JsonConvert.DeserializeXmlNode(json);
                StringWriter sw = new StringWriter();
                XmlTextWriter xw = new XmlTextWriter(sw);
                doc.WriteTo(xw);

                string Xm_Code = sw.ToString();
                return Xm_Code;
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.JsonToXml [" + json + "] : " + ex.Message.ToString());
                return "";
            }

        }
        /// <summary>
        /// Flattens JSON into "path|value" strings, where path is the dotted chain of element names
        /// below the Root wrapper. For {"a":{"b":"1","c":"2"}} the walk gives "a.b|1" and "a.c|2":
        /// entering b makes the path a.b, its text is held, b's end tag records the entry, and the
        /// path pops back to a. A JSON array becomes repeated sibling elements, so {"a":["1","2"]}
        /// gives "a|1" and "a|2".
        /// </summary>
        public static ArrayList JsonToArrayList(string json)
        {

            // Naming the root Root wraps the JSON in one element, so input with several top-level
            // properties still forms a single XML root. The loop skips this name when building
            // paths.
            XmlNode xm = JsonConvert.DeserializeXmlNode(json, "Root");
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xm.WriteTo(xw);
            string Xm_Code = sw.ToString();
            sw.Dispose();

            ArrayList Arr = new ArrayList();
            string fristtag = "";
            string valueevent = "";

            XmlDocument xd = new XmlDocument();
            xd.LoadXml(Xm_Code);

            XmlNodeReader reader = new XmlNodeReader(xd);

            int index = -1;
            try
            {

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            string tag1 = reader.Name;
                            // An empty element produces no EndElement event, so pushing its name
                            // would leave a path segment that is never popped.
                            if (tag1 != "Root" && !reader.IsEmptyElement)
                            {
                                if (fristtag != "") fristtag = fristtag + "." + tag1; else fristtag = tag1;
                            }
                            break;
                        case XmlNodeType.Text:
                            string text1 = reader.Value;

                            // Only the last text node before an end tag is kept. The value is
                            // cleared after each end tag, so a parent's end tag records nothing.
                            valueevent = text1;
                            break;
                        // Every closing tag drops the last path segment. Only a closing tag right
                        // after a text value records an entry.
                        case XmlNodeType.EndElement:
                            if (fristtag != "")
                            {
                                if (valueevent != "") Arr.Add(fristtag + "|" + valueevent);


                                valueevent = "";
                                string[] fristtagsplit = Strings.Split(fristtag, ".");
                                if (fristtagsplit.Length == 1)
                                    fristtag = "";
                                else if (fristtagsplit.Length > 1)
                                {

                                    fristtag = "";
                                    for (int i = 0; i <= fristtagsplit.Length - 2; i++)
                                    {
                                        fristtag += fristtagsplit[i].ToString();
                                        if (i != fristtagsplit.Length - 2)
                                            fristtag += ".";
                                    }

                                }
                            }

                            break;
                    }
                }

                return Arr;
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.JsonToArrayList [" + json + "] : " + ex.Message.ToString());
                return new ArrayList();
            }

        }
        /// <summary>
        /// JsonToXml and XmlToDataset each catch and log their own errors. Bad JSON makes JsonToXml
        /// return an empty string, ReadXml then rejects it, and the caller gets an empty DataSet.
        /// </summary>
        public static DataSet JsonToDataset(string json)
        {
            try
            {
                string xmlstr = JsonToXml(json);
                DataSet ds = XmlToDataset(xmlstr);
                return ds;
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.JsonToDataset [" + json + "] : " + ex.Message.ToString());
                return new DataSet();
            }
        }
        public static DataSet XmlToDataset(string xml)
        {
            try
            {
                DataSet ds = new DataSet();
                StringReader theReader = new StringReader(xml);
                // DTD processing is prohibited and no resolver is set, so a document containing a
                // DOCTYPE throws, is logged and yields an empty DataSet. With no schema supplied,
                // ReadXml infers tables and columns from the elements.
                ds.ReadXml(XmlReader.Create(theReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                return ds;
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.XmlToDataset [" + xml + "] : " + ex.Message.ToString());
                return new DataSet();
            }

        }
        public static string XmlToJson(string xml)
        {
            try
            {
                DataSet ds = XmlToDataset(xml);
                string jsonText = JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented);
                // Newtonsoft serializes a DataSet as an object keyed by table name, and this line
                // wraps that object in a one-element array under the DataSet's name. Because
                // XmlToDataset swallows its errors, invalid XML still produces this wrapper around
                // an empty object rather than the empty-string fallback.
                jsonText = "{\"" + ds.DataSetName + "\":[" + jsonText + "]}";
                return jsonText;
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.XmlToJson [" + xml + "] : " + ex.Message.ToString());
                return "";
            }


        }
        public static string DatasetToXml(DataSet ds)
        {
            try
            {
                StringWriter xmlstring = new StringWriter();
                // IgnoreSchema writes only the rows, with no inline XSD, so reading this XML back
                // relies on schema inference.
                ds.WriteXml(xmlstring, XmlWriteMode.IgnoreSchema);
                return xmlstring.ToString();
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.DatasetToXml [" + ds.DataSetName + "] : " + ex.Message.ToString());
                return "";
            }
        }
        /// <summary>
        /// Round-trips through XML: DatasetToXml writes the rows without a schema, and XmlToJson
        /// rebuilds a DataSet from that XML before serializing. The JSON therefore reflects the
        /// inferred structure rather than the original column definitions.
        /// </summary>
        public static string DatasetToJson(DataSet ds)
        {
            try
            {
                string xmlstr = DatasetToXml(ds);
                return XmlToJson(xmlstr);
            }
            catch (Exception ex)
            {
                log.Error("clsConverter.DatasetToJson [" + ds.DataSetName + "] : " + ex.Message.ToString());
                return "";
            }

        }
        /// <summary>
        /// Returns the cell value, which may be DBNull, or null when the column does not exist. A
        /// row index outside the table is not checked and throws.
        /// </summary>
        public static Object GetDataRow(DataTable dt, Int32 RowIndex, String ColumnName)
        {

            if (dt.Columns.Contains(ColumnName))
                return dt.Rows[RowIndex][ColumnName];

            return null;
        }
        public static Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            byte[] pData = blob;
            mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
            Bitmap bm;
            // GDI+ keeps reading from the stream a Bitmap was created from, so the image is copied
            // into a second Bitmap that holds its own pixels. Only after that copy can the first
            // bitmap and the stream be disposed. Bytes that GDI+ cannot decode make the
            // constructor throw, and nothing here catches it.
            using (Bitmap src = new Bitmap(mStream, false)) bm = new Bitmap(src);
            mStream.Dispose();
            return bm;
        }
        /// <summary>
        /// Shared by the JSON, XML and DataSet converters.
        /// MethodBase.GetCurrentMethod().DeclaringType resolves to ParseUtil here, so log entries
        /// are tagged with this class.
        /// </summary>
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Selects the target type and the DBNull default in CheckDBNull, where StrType is the
        /// default argument.
        /// </summary>
        public enum enumObjectType
        {
            StrType,
            IntType,
            DblType,
            DateType,
            BoolType,
            DcmType
        }
    }
}
