using System;
using System.Linq;
using System.IO;
using InTheHand.Net;

namespace BlueRadar.API
{
    // This Class will send a file from This PC to the Bluetooth device
    public class BlueSender
    {
        private Device TargetDevice;
        private String FilePath;
        public BlueSender(Device device, String filePath)
        {
            TargetDevice = device;
            FilePath = filePath;
        }

        public void SendFile()
        {
            String Filename = Path.GetFileName(FilePath);


            BluetoothAddress address = TargetDevice.DeviceAddress;
            // The address string becomes the host part and the escaped file name the path, so a
            // '#' or '?' in the name stays part of it.
            Uri uriBase = new Uri("obex-push://" + address.ToString() + "/" + Uri.EscapeDataString(Filename));
            ObexWebRequest request = new ObexWebRequest(uriBase);
            // The file is read before the try block, so an I/O error here propagates and
            // LastSendStatus keeps its previous value.
            request.ReadFile(FilePath);

            String Status = String.Empty;
            try
            {
                ObexWebResponse response = (ObexWebResponse)request.GetResponse();
                Status = response.StatusCode.ToString();
                response.Close();
            }

            catch (System.Net.WebException ex)
            {
                Status = ex.Message;

            }
            finally
            {
                // Always records the latest outcome on the device, and never leaves it empty after
                // a completed request.
                TargetDevice.LastSendStatus = Status;
            }
        }
    }
}
