// Stand-in for the Bluetooth stack (no radio exists here): the radio and the devices in range are
// the lines of the plain text file that the BLUERADAR_DEVICES environment variable names (README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace InTheHand.Net.Bluetooth
{
    internal static class DeviceFile
    {
        // The '|'-separated, trimmed fields of each line that starts with kind ("radio" or "device").
        internal static IEnumerable<string[]> Lines(string kind)
        {
            string path = Environment.GetEnvironmentVariable("BLUERADAR_DEVICES");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return Enumerable.Empty<string[]>();
            return File.ReadLines(path)
                .Select(line => line.Split('|').Select(field => field.Trim()).ToArray())
                .Where(fields => fields[0] == kind);
        }
    }
}
