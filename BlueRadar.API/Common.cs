/*
 * Runs one Bluetooth inquiry and wraps each result in a Device, together with readable names for
 * that device's installed service class ids. The five arguments go straight to DiscoverDevices
 * unchanged. Each call returns a new collection holding one Device per discovered entry, in the
 * order the client returned them.
 */
using System;
using System.Collections.Generic;
using InTheHand.Net.Sockets;
using System.Collections.ObjectModel;
using InTheHand.Net.Bluetooth;

namespace BlueRadar.API
{
    public static class Common
    {
        // This method will search for Bluetooth Devices in Range
        public static ObservableCollection<Device> SearchDevices(int maxdevices, bool auth, bool remembered, bool unknown, bool discover)
        {
            ObservableCollection<Device> Result = new ObservableCollection<Device>();
            BluetoothDeviceInfo[] discoveredDevices;

            // The client is disposed when the search returns.
            using var client = new BluetoothClient();

            discoveredDevices = client.DiscoverDevices(maxdevices, auth, remembered, unknown, discover);

            foreach (BluetoothDeviceInfo btdevice in discoveredDevices)
            {
                // The name list keeps one entry per service id, in the same order, and Device
                // searches it for OBEX support.
                List<String> services = GetServiceNames(btdevice.InstalledServices);
                Result.Add(new Device(btdevice, services));
            }


            return Result;
        }

        private static List<String> GetServiceNames(Guid[] serviceClassIds)
        {
            List<String> Services = new List<string>();
            foreach (Guid serviceClassId in serviceClassIds)
            {
                // Device's OBEX check skips null entries in this list.
                Services.Add(BluetoothService.GetName(serviceClassId));
            }
            return Services;
        }
    }
}
