/*
 * Converts data between JSON, XML and DataSet forms by chaining steps. JSON becomes XML through
 * Newtonsoft's DeserializeXmlNode, and that XML is loaded into a DataSet by ReadXml. A DataSet
 * goes back out as schema-less XML and then to JSON. Each method logs its start and end through
 * one static logger and catches every exception. On failure it returns an empty string, an empty
 * DataSet or null instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace DropoffOnCounter
{
    public class Converter
    {
        /// <summary>
        /// Static, so every instance and the static date parser write through this one logger,
        /// tagged with the Converter type.
        /// </summary>
        private static readonly Log.ILogService _logger = new Log.FileLogService(MethodBase.GetCurrentMethod().DeclaringType);


        public Converter()
        {

        }

        public string JsonToXml(string json)
        {
            _logger.Info(Common.SmartLog.startMethod + MethodBase.GetCurrentMethod().Name + "()");

            try
            {
                // Newtonsoft needs the JSON to have a single root property to form one XML root
                // element; otherwise it throws, and the catch returns an empty string.
                var doc = JsonConvert.DeserializeXmlNode(json);
                var xmlString = new StringWriter();
                // The node is written through an XmlTextWriter into a StringWriter, which makes
                // its XML text available as a string.
                var xmlTextWriter = new XmlTextWriter(xmlString);
                doc.WriteTo(xmlTextWriter);
                var result = xmlString.ToString();

                _logger.Info(Common.SmartLog.resultMethod + result);
                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return result;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return String.Empty;
            }
        }

        public DataSet JsonToDataset(string json)
        {
            _logger.Info(Common.SmartLog.startMethod + MethodBase.GetCurrentMethod().Name + "()");

            try
            {
                // A failed JSON step yields an empty string, which ReadXml then rejects, so bad
                // JSON ends as an empty DataSet rather than an exception.
                var xml = JsonToXml(json);
                _logger.Info(Common.SmartLog.resultMethod + xml);
                // The end entry is logged before XmlToDataset runs, so its log lines appear after
                // this method's end marker.
                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");

                return XmlToDataset(xml);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return new DataSet();
            }
        }

        public DataSet XmlToDataset(string xml)
        {
            _logger.Info(Common.SmartLog.startMethod + MethodBase.GetCurrentMethod().Name + "()");

            try
            {
                var ds = new DataSet();
                var reader = new System.IO.StringReader(xml);
                // With no schema in the XML, ReadXml infers tables and columns from element
                // nesting, and inferred columns are strings.
                ds.ReadXml(reader);
                _logger.Info(Common.SmartLog.resultMethod + JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented));
                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");

                return ds;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return new DataSet();
            }

        }

        public string XmlToJson(string xml)
        {
            _logger.Info(Common.SmartLog.startMethod + MethodBase.GetCurrentMethod().Name + "()");

            try
            {
                DataSet ds = XmlToDataset(xml);

                string json = JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented);

                // The serialized tables are wrapped under the DataSet's name inside a one-element
                // array, so an object {"Item":[...]} in a set named Order becomes
                // {"Order":[{"Item":[...]}]}.
                json = "{\"" + ds.DataSetName + "\":[" + json + "]}";

                _logger.Info(Common.SmartLog.resultMethod + JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented));
                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");

                return json;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return "";
            }
        }

        public string DatasetToXml(DataSet ds)
        {
            _logger.Info(Common.SmartLog.startMethod + MethodBase.GetCurrentMethod().Name + "()");
            try
            {
                StringWriter data = new StringWriter();
                // IgnoreSchema drops column types, so a DataSet sent through DatasetToJson comes
                // back with values typed as strings.
                ds.WriteXml(data, XmlWriteMode.IgnoreSchema);

                _logger.Info(Common.SmartLog.resultMethod + JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented));
                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");

                return data.ToString();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return string.Empty;
            }
        }

        public string DatasetToJson(DataSet ds)
        {
            _logger.Info(Common.SmartLog.startMethod + MethodBase.GetCurrentMethod().Name + "()");
            try
            {
                string xmlString = DatasetToXml(ds);
                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");

                // If DatasetToXml fails and returns an empty string, XmlToDataset yields an empty
                // DataSet, so the result here is {"NewDataSet":[{}]} rather than an empty string.
                return XmlToJson(xmlString);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return string.Empty;
            }

        }
        /// <summary>
        /// The culture decides how the text is read, for example whether the day or the month comes
        /// first. Unparseable text is logged and turns into null instead of an exception.
        /// </summary>
        public static DateTime? ParseStringToFormatDatetime(string text, CultureInfo culture)
        {
            try
            {
                return Convert.ToDateTime(text, culture);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");

                _logger.Info(Common.SmartLog.endMethod + MethodBase.GetCurrentMethod().Name + "()");
                return null;
            }
        }
    }
}
