/*
 * Sends real files through BlueSender to devices read from the shared devices file, then checks
 * the status it records on the Device. A delivery records the OBEX status name, a refusal records
 * the WebException message, and a file that cannot be read leaves "N/A". Files to send are written
 * into the run's temporary folder, and delivered copies land under inbox in a folder named by the
 * device's address.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace BlueRadar.API.Tests
{
    public class BlueSenderTests
    {
        /// <summary>
        /// Searching all three groups with no discoverable filter finds every device; Single throws
        /// if the name matches no device or more than one.
        /// </summary>
        private static Device Find(string name) =>
            Common.SearchDevices(255, true, true, true, false).Single(d => d.Name == name);

        private static string FileToSend(string name)
        {
            string path = Path.Combine(DevicesInRange.Folder, name);
            File.WriteAllText(path, "hello " + name);
            return path;
        }

        [Fact]
        public void SendFileDeliversTheFileAndRecordsTheObexStatus()
        {
            Device phone = Find("Phone");

            new BlueSender(phone, FileToSend("note one.txt")).SendFile();

            Assert.Equal("OK", phone.LastSendStatus);
            // The address folder is the 12-digit hex text of the address, and the space in the
            // file name comes back unescaped.
            string delivered = Path.Combine(DevicesInRange.Folder, "inbox", "0019E3A1B2C3", "note one.txt");
            Assert.Equal("hello note one.txt", File.ReadAllText(delivered));
        }

        [Fact]
        public void SendFileRecordsTheWebExceptionMessageWhenTheDeviceCannotTakeIt()
        {
            Device headset = Find("Headset");

            new BlueSender(headset, FileToSend("note two.txt")).SendFile();

            Assert.Equal("Device Headset has no OBEX Object Push service.", headset.LastSendStatus);
        }

        [Fact]
        public void SendFileOfAMissingFileThrowsAndKeepsTheLastStatus()
        {
            Device phone = Find("Phone");

            Assert.Throws<FileNotFoundException>(() =>
                new BlueSender(phone, Path.Combine(DevicesInRange.Folder, "missing.txt")).SendFile());
            Assert.Equal("N/A", phone.LastSendStatus);
        }
    }
}
