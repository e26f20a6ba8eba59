// Stand-in for WeightLibrary, the serial weight scale's library, written from the project's calls
// (frmD2H.Management/.Products, frmLicensePlate/.Events, frmPST). Connect opens the configured serial port with
// System.IO.Ports; where the port does not exist or cannot be opened it answers false, as with an
// unplugged scale. The scale's reply lines are read as they come; GetWeight takes the first line
// after its call that holds a number, as the weight in kilograms (a METTLER is asked first with
// "SI", a send-immediate request). It answers null when not connected, or when no such line comes
// within a second.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WeightLibrary
{
    public class WeightScale
    {
        private static readonly Regex _number = new Regex(@"[-+]?\s*\d+(\.\d+)?");
        private SerialPort _port;
        private Stream _stream;
        private BlockingCollection<string> _lines;

        public enum Model
        {
            METTLER,
            APM,
            CAS,
            CMS_110
        }

        public class WeightRequest
        {
            public Model model { get; set; }
        }

        public class WeightResponse
        {
            public double weight { get; set; }
        }

        public bool Connect(string port, int baudRate, Parity parity, StopBits stopBits, int dataBits, Handshake handshake, bool rtsEnable)
        {
            Disconnect();
            try
            {
                _port = new SerialPort(port, baudRate, parity, dataBits, stopBits) { Handshake = handshake, RtsEnable = rtsEnable };
                try
                {
                    _port.Open();
                    _stream = _port.BaseStream;
                }
                catch (IOException) when (File.Exists(port))
                {
                    // Mono's SerialPort cannot open a pseudo-terminal (it has no modem lines to
                    // set), so one, such as a test's socat pair, is read as a plain file.
                    _port.Dispose();
                    _port = null;
                    _stream = new FileStream(port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                }
            }
            catch (Exception)
            {
                Disconnect();
                return false;
            }

            var lines = _lines = new BlockingCollection<string>();
            var reader = new StreamReader(_stream, Encoding.ASCII);
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        lines.Add(line);
                }
                catch (Exception)
                {
                    // The port was closed or unplugged.
                }
                lines.CompleteAdding();
            }) { IsBackground = true, Name = "WeightScale " + port }.Start();
            return true;
        }

        public WeightResponse GetWeight(WeightRequest request)
        {
            BlockingCollection<string> lines = _lines;
            if (lines == null)
                return null;
            while (lines.TryTake(out _))
            {
            }
            try
            {
                if (request.model == Model.METTLER)
                    _stream.Write(Encoding.ASCII.GetBytes("SI\r\n"), 0, 4);
                DateTime until = DateTime.Now.AddSeconds(1);
                TimeSpan left;
                while ((left = until - DateTime.Now) > TimeSpan.Zero && lines.TryTake(out string line, left))
                {
                    Match match = _number.Match(line);
                    if (match.Success)
                        return new WeightResponse { weight = double.Parse(match.Value.Replace(" ", string.Empty), CultureInfo.InvariantCulture) };
                }
            }
            catch (Exception)
            {
                // The port was closed or unplugged.
            }
            return null;
        }

        public void Disconnect()
        {
            _port?.Close();
            _stream?.Dispose();
            _port = null;
            _stream = null;
            _lines = null;
        }
    }
}

// Namespaces frmMDE.Shipment imports without using anything from them. A namespace exists only through a
// type, so each holds one empty internal class, which no caller can see.
namespace WeightLibrary.Constant { internal static class NamespaceMarker { } }
namespace WeightLibrary.InputModel { internal static class NamespaceMarker { } }
