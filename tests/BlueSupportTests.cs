/*
 * One test reads the radio line of the test devices file through BlueSupport, then changes the
 * radio mode and checks it on the primary radio. The radio is cached in a static field, so a mode
 * set here lasts for the rest of the test run.
 */
using InTheHand.Net.Bluetooth;
using Xunit;

namespace BlueRadar.API.Tests
{
    public class BlueSupportTests
    {
        [Fact]
        public void BlueSupportReadsThePrimaryRadioAndChangesItsMode()
        {
            var support = new BlueSupport();

            Assert.True(support.IsBluetoothSupported);
            Assert.Equal("TESTPC", support.Name);
            Assert.Equal("00155D0A0B0C", support.LocalAddress);
            Assert.Equal("Broadcom", support.Manufacturer);
            Assert.Equal("Microsoft", support.SoftwareManufacturer);
            Assert.Equal("Connectable", support.Mode);
            Assert.Equal(RadioMode.Connectable, support.RadioMode);
            Assert.False(support.IsDiscoverable);

            support.ChangeDeviceMode("Discoverable");
            Assert.Equal(RadioMode.Discoverable, BluetoothRadio.PrimaryRadio.Mode);
            // A new BlueSupport sees Discoverable because it reads the same cached radio.
            Assert.True(new BlueSupport().IsDiscoverable);
            support.ChangeDeviceMode("PowerOff");
            Assert.Equal(RadioMode.PowerOff, BluetoothRadio.PrimaryRadio.Mode);
            // A lower-case mode name is expected to leave the radio Connectable, not Discoverable.
            support.ChangeDeviceMode("discoverable");
            Assert.Equal(RadioMode.Connectable, BluetoothRadio.PrimaryRadio.Mode);

            support.MakeDiscoverable();
            Assert.Equal(RadioMode.Discoverable, BluetoothRadio.PrimaryRadio.Mode);
        }
    }
}
