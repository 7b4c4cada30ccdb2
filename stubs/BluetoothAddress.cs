// Stand-in for 32feet.NET's BluetoothAddress: a 48-bit address written as 12 hex digits.
using System.Globalization;

namespace InTheHand.Net
{
    public sealed class BluetoothAddress
    {
        private readonly ulong address;

        internal BluetoothAddress(string text)
        {
            address = ulong.Parse(text.Replace(":", ""), NumberStyles.HexNumber);
        }

        public override string ToString()
        {
            return address.ToString("X12");
        }
    }
}
