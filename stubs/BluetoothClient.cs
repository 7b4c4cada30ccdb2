// Stand-in for 32feet.NET's BluetoothClient and BluetoothDeviceInfo: the devices in range are the
// "device" lines of the devices file (README.md), and discovery filters them by its flags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using InTheHand.Net.Bluetooth;

namespace InTheHand.Net.Sockets
{
    public class BluetoothClient : IDisposable
    {
        // No socket stands behind this client, so there is nothing to release.
        public void Dispose()
        {
        }

        // Takes the authenticated, the remembered and the unknown (not remembered) devices as asked,
        // only the discoverable ones when discoverableOnly, and at most maxDevices of them.
        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly)
        {
            return BluetoothDeviceInfo.InRange()
                .Where(device => (authenticated && device.Authenticated) || (remembered && device.Remembered) || (unknown && !device.Remembered))
                .Where(device => !discoverableOnly || device.Discoverable)
                .Take(maxDevices)
                .ToArray();
        }
    }

    public class BluetoothDeviceInfo
    {
        internal static IEnumerable<BluetoothDeviceInfo> InRange()
        {
            return DeviceFile.Lines("device").Select(fields => new BluetoothDeviceInfo(fields));
        }

        // device | address | name | flags (A authenticated, R remembered, D discoverable) | major class | service ids | last used
        private BluetoothDeviceInfo(string[] fields)
        {
            DeviceAddress = new BluetoothAddress(fields[1]);
            DeviceName = fields[2];
            Authenticated = fields[3].Contains('A');
            Remembered = fields[3].Contains('R');
            Discoverable = fields[3].Contains('D');
            ClassOfDevice = new ClassOfDevice(fields[4]);
            InstalledServices = fields[5].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(BluetoothService.Parse).ToArray();
            LastSeen = DateTime.Now;
            LastUsed = fields.Length > 6 && fields[6] != "" ? DateTime.Parse(fields[6], CultureInfo.InvariantCulture) : DateTime.MinValue;
        }

        public BluetoothAddress DeviceAddress { get; }
        public string DeviceName { get; }
        public bool Authenticated { get; }
        internal bool Remembered { get; }
        internal bool Discoverable { get; }
        public ClassOfDevice ClassOfDevice { get; }
        public Guid[] InstalledServices { get; }
        public DateTime LastSeen { get; }
        public DateTime LastUsed { get; }
    }

    public class ClassOfDevice
    {
        internal ClassOfDevice(string majorDevice)
        {
            MajorDevice = majorDevice;
        }

        public string MajorDevice { get; }
    }
}
