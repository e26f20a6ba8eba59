/*
 * Parses and formats dates by setting the thread culture once and then either reading it back or
 * taking an explicit culture name. SetCulture accepts only en-US or th-TH and falls back to en-US,
 * so the overloads without a culture argument depend on whether SetCulture ran on the calling
 * thread. Parsing uses DateTime.ParseExact and lets its exceptions reach the caller. Every
 * formatting overload catches errors and returns an empty string instead.
 */
using log4net;
using System;
using System.Globalization;

namespace WinPos.Common
{
    public class DateUtil
    {
        public static void SetCulture()
        {
            SetCulture("en-US");
        }

        // Set Cultuer for Convert date to Thai date
        public static void SetCulture(string Culture)
        {
            // Any other name falls back to en-US, and a null Culture throws on this call.
            if (Culture.Equals("en-US") || Culture.Equals("th-TH"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Culture);
                // The UI culture mirrors the formatting culture, so GetUIDate and GetDate parse
                // the same way after this runs.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            }
        }

        public static DateTime GetDate(string datetime)
        {
            // Under th-TH the default calendar is Thai Buddhist, so "01/01/2567" reads as 1
            // January 2024 in the Gregorian calendar.
            return GetDate(datetime, System.Threading.Thread.CurrentThread.CurrentCulture.Name);
        }

        public static DateTime GetDate(string datetime, string culture)
        {
            // The dd/MM/yyyy pattern is fixed, and text in any other layout makes ParseExact throw
            // a FormatException.
            return GetDate(datetime, "dd/MM/yyyy", culture);
        }

        public static DateTime GetDate(string datetime, string format, string culture)
        {
            return DateTime.ParseExact(datetime, format, new CultureInfo(culture));
        }

        public static string GetDateFormat(DateTime dt)
        {
            try
            {
                return GetDateFormat(dt, "dd-MMM-yy", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public static string GetDateFormat(object dt)
        {
            try
            {
                // A null value gives "", and a boxed non-DateTime makes the cast throw, which is
                // also caught and returned as "".
                return ((dt == null) ? "" : GetDateFormat((DateTime)dt));
            }
            catch (Exception e)
            {
                return "";
            }
            
        }

        public static string GetDateFormat(DateTime dt, string format)
        {
            try
            {
                return GetDateFormat(dt, format, System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public static string GetDateFormat(DateTime dt, string format, string culture)
        {
            try
            {
                // An invalid format or an unknown culture name also yields "", so callers cannot
                // tell a failure from an empty result.
                return dt.ToString(format, new CultureInfo(culture));
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public static DateTime GetUIDate(string datetime)
        {
            // This matches GetDate unless the UI culture was set somewhere other than SetCulture.
            return GetDate(datetime, System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        public static string FormatDateTimeEng(DateTime DateIn, string sFormat)
        {
            // en-US is always used, whatever the thread culture, so the year stays Gregorian and
            // month names stay English.
            System.Globalization.CultureInfo info = new System.Globalization.CultureInfo("en-US");
            string strDate = DateIn.ToString(sFormat, info);
            return strDate;
        }
    }
}
