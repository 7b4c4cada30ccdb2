using System.Linq;
using Xunit;

namespace BlueRadar.API.Tests
{
    public class CommonTests
    {
        [Fact]
        public void SearchDevicesTurnsEachDeviceInRangeIntoADevice()
        {
            var devices = Common.SearchDevices(255, true, true, true, false);

            // The devices come back in the order of their lines in the file.
            Assert.Equal(new[] { "Phone", "Headset", "Laptop" }, devices.Select(d => d.Name));
            Device phone = devices[0];
            Assert.Equal("0019E3A1B2C3", phone.DeviceAddressString);
            Assert.Equal("0019E3A1B2C3", phone.DeviceAddress.ToString());
            Assert.True(phone.Authenticated);
            Assert.Equal(new System.DateTime(2026, 12, 1), phone.LastUsed);
            Assert.Equal("Phone", phone.MajorDevice);
            // The short ids 1105, 1106 and 111E are turned into these service names.
            Assert.Equal(new[] { "ObexObjectPush", "ObexFileTransfer", "Handsfree" }, phone.Services);
            Assert.True(phone.ObexEnabled);
            Assert.Equal("N/A", phone.LastSendStatus);
            // The headset's only flag is R, so it is remembered but not authenticated.
            Assert.False(devices[1].Authenticated);
            Assert.False(devices[1].ObexEnabled);
            // A vendor-specific service has no name, and the search still gives the device.
            Assert.Equal(new[] { "SerialPort", null }, devices[2].Services);
            Assert.False(devices[2].ObexEnabled);
        }

        [Fact]
        public void SearchDevicesHandsOnEachFlagAndTheCap()
        {
            string Names(int max, bool auth, bool remembered, bool unknown, bool discover) =>
                string.Join(",", Common.SearchDevices(max, auth, remembered, unknown, discover).Select(d => d.Name));

            // Only the phone has flag A, so only the phone is authenticated.
            Assert.Equal("Phone", Names(255, true, false, false, false));
            // The phone and the headset both have flag R.
            Assert.Equal("Phone,Headset", Names(255, false, true, false, false));
            // An unknown device is one without R, which leaves only the laptop.
            Assert.Equal("Laptop", Names(255, false, false, true, false));
            // With discoverableOnly set, the headset drops out because only the phone and the
            // laptop have D.
            Assert.Equal("Phone,Laptop", Names(255, true, true, true, true));
            // A cap of 1 keeps only the first match in file order.
            Assert.Equal("Phone", Names(1, true, true, true, false));
        }
    }
}
