// Stand-in for 32feet.NET's OBEX push: the file lands in a folder named by the target's address under
// BLUERADAR_OBEX_DIR (README.md), when the target is in range and offers OBEX Object Push.
using System;
using System.IO;
using System.Linq;
using System.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public enum ObexStatusCode
    {
        OK = 0x20
    }

    public class ObexWebRequest
    {
        private readonly Uri requestUri;
        private byte[] content;

        public ObexWebRequest(Uri requestUri)
        {
            this.requestUri = requestUri;
        }

        public void ReadFile(string fileName)
        {
            content = File.ReadAllBytes(fileName);
        }

        public ObexWebResponse GetResponse()
        {
            BluetoothDeviceInfo device = BluetoothDeviceInfo.InRange()
                .FirstOrDefault(d => string.Equals(d.DeviceAddress.ToString(), requestUri.Host, StringComparison.OrdinalIgnoreCase));
            if (device == null)
                throw new WebException("Device " + requestUri.Host + " is not in range.", WebExceptionStatus.ConnectFailure);
            if (!device.InstalledServices.Contains(BluetoothService.ObexObjectPush))
                throw new WebException("Device " + device.DeviceName + " has no OBEX Object Push service.", WebExceptionStatus.ConnectFailure);

            string inbox = Environment.GetEnvironmentVariable("BLUERADAR_OBEX_DIR") ?? Path.Combine(Path.GetTempPath(), "BlueRadarObex");
            string folder = Path.Combine(inbox, device.DeviceAddress.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(requestUri.AbsolutePath))), content);
            return new ObexWebResponse(ObexStatusCode.OK);
        }
    }

    public class ObexWebResponse
    {
        internal ObexWebResponse(ObexStatusCode statusCode)
        {
            StatusCode = statusCode;
        }

        public ObexStatusCode StatusCode { get; }

        /// <summary>
        /// Close does nothing in this stub, since no connection or response stream is ever opened;
        /// in 32feet.NET it closes the response.
        /// </summary>
        public void Close()
        {
        }
    }
}
