// Stand-in for 32feet.NET's BluetoothRadio: the primary radio is the "radio" line of the devices file
// (README.md); a Mode that is set holds for the rest of the run.
using System;
using System.Linq;

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable
    }

    public sealed class BluetoothRadio
    {
        private static BluetoothRadio primaryRadio;

        // Null when the file has no radio line, as on a machine without Bluetooth.
        public static BluetoothRadio PrimaryRadio
        {
            get { return primaryRadio ??= DeviceFile.Lines("radio").Select(fields => new BluetoothRadio(fields)).FirstOrDefault(); }
        }

        private BluetoothRadio(string[] fields)
        {
            Name = fields[1];
            LocalAddress = new BluetoothAddress(fields[2]);
            Manufacturer = fields[3];
            SoftwareManufacturer = fields[4];
            Mode = Enum.Parse<RadioMode>(fields[5], true);
        }

        public string Name { get; }
        public BluetoothAddress LocalAddress { get; }
        public string Manufacturer { get; }
        public string SoftwareManufacturer { get; }
        public RadioMode Mode { get; set; }
    }
}
