using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace BlueRadar.API.Tests
{
    // Points the Bluetooth stand-in at one radio and three devices in range for the whole test run.
    internal static class DevicesInRange
    {
        /// <summary>
        /// The Guid suffix gives each test run its own folder.
        /// </summary>
        internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "BlueRadarTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// A module initializer runs before any other code in the test assembly, so the variables
        /// are set before the first search.
        /// </summary>
        [ModuleInitializer]
        internal static void Write()
        {
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, "devices.txt");
            File.WriteAllLines(file, new[]
            {
                "radio | TESTPC | 00155D0A0B0C | Broadcom | Microsoft | Connectable",
                "device | 0019E3A1B2C3 | Phone | ARD | Phone | 1105, 1106, 111E | 2026-12-01",
                "device | 001A7DDA7113 | Headset | R | AudioVideo | 1108, 110B |",
                "device | 0023D6112233 | Laptop | D | Computer | 1101, 8E1C0D5A-3B2F-4C1D-9A7E-5F6B7C8D9E0A |",
            });
            Environment.SetEnvironmentVariable("BLUERADAR_DEVICES", file);
            // Pushed files go under the test folder, so the tests can read them back.
            Environment.SetEnvironmentVariable("BLUERADAR_OBEX_DIR", Path.Combine(Folder, "inbox"));
        }
    }
}
