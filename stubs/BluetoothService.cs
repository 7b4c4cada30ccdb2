// Stand-in for 32feet.NET's BluetoothService: names a few Bluetooth service classes by their Guid,
// and gives null for any other, such as a vendor-specific service.
using System;
using System.Collections.Generic;

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        internal static readonly Guid ObexObjectPush = FromShortId(0x1105);

        private static readonly Dictionary<Guid, string> Names = new Dictionary<Guid, string>
        {
            [FromShortId(0x1101)] = "SerialPort",
            [ObexObjectPush] = "ObexObjectPush",
            [FromShortId(0x1106)] = "ObexFileTransfer",
            [FromShortId(0x1108)] = "Headset",
            [FromShortId(0x110A)] = "AudioSource",
            [FromShortId(0x110B)] = "AudioSink",
            [FromShortId(0x111E)] = "Handsfree",
            [FromShortId(0x1124)] = "HumanInterfaceDevice",
        };

        public static string GetName(Guid uuid)
        {
            return Names.GetValueOrDefault(uuid);
        }

        // A short id such as 1105 stands for its Guid on the Bluetooth base UUID; longer text is a whole Guid.
        internal static Guid Parse(string text)
        {
            return text.Length <= 8 ? FromShortId(Convert.ToUInt32(text, 16)) : Guid.Parse(text);
        }

        private static Guid FromShortId(uint id)
        {
            return new Guid(id, 0x0000, 0x1000, 0x80, 0x00, 0x00, 0x80, 0x5F, 0x9B, 0x34, 0xFB);
        }
    }
}
