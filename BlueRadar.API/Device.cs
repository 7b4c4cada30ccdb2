/*
 * Holds a snapshot of one discovered device, copied from its BluetoothDeviceInfo when constructed.
 * LastSendStatus starts as "N/A" and is overwritten by BlueSender after each push attempt.
 * ObexEnabled is set true only when a service name contains "Obex"; otherwise it stays false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;

namespace BlueRadar.API
{
    // this class will encapsulate a Bluetooth Device
    public class Device
    {
        #region Properties

        public Boolean Authenticated { get; set; }
        public String DeviceAddressString { get; set; }
        public String Name { get; set; }
        public BluetoothAddress DeviceAddress { get; set; }
        public DateTime LastSeen { get; set; }
        public DateTime LastUsed { get; set; }
        public String MajorDevice { get; set; }
        public String LastSendStatus { get; set; }
        public List<String> Services { get; set; }
        public Boolean ObexEnabled { get; set; }

        /// <summary>
        /// The constructor does not set X or Y, so both start at 0.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        #endregion

        public Device(BluetoothDeviceInfo info, List<String> services)
        {
            this.DeviceAddress = info.DeviceAddress;
            this.DeviceAddressString = info.DeviceAddress.ToString();
            this.Name = info.DeviceName;
            this.Authenticated = info.Authenticated;
            this.LastSeen = info.LastSeen;
            this.LastUsed = info.LastUsed;
            this.LastSendStatus = "N/A";
            this.MajorDevice = info.ClassOfDevice.MajorDevice.ToString();
            // The caller's list is stored as is, so later changes to it show up here.
            this.Services = services;
           // check if Obex Enabled
            if (services.Find(x => x != null && x.Contains("Obex")) != null)
            {
                this.ObexEnabled = true;
            }
        }

    }
}
