/*
 * Reads the primary Bluetooth radio once, in the constructor, and copies its manufacturer,
 * address, mode, name and software manufacturer into plain properties, then sets the support and
 * discoverability flags through SetSettings. The same radio reference is kept so that
 * ChangeDeviceMode and MakeDiscoverable can write the radio's mode directly. Those writes do not
 * refresh the copied properties, so RadioMode, Mode and IsDiscoverable keep the state seen at
 * construction. When no radio is found, every property stays at its default: false, null, or the
 * enum's default value.
 */
using System;
using InTheHand.Net.Bluetooth;


namespace BlueRadar.API
{
    // This class will wrap up BlueTooth Features
    public class BlueSupport
    {
        #region " Properties "
        public Boolean IsBluetoothSupported { get; set; }
       public RadioMode RadioMode { get; set; }
        public bool IsDiscoverable { get; set; }
        public String LocalAddress {get;set;}
        public String Manufacturer { get; set; }
        public String Mode { get; set; }
        public String Name { get; set; }
        public String SoftwareManufacturer { get; set; }
        #endregion
        /// <summary>
        /// Stays null when the constructor finds no primary radio, which is why each method checks
        /// it before any use.
        /// </summary>
        BluetoothRadio br;
        public BlueSupport()
        {
            br = BluetoothRadio.PrimaryRadio;
            if (br != null)
            {
                Manufacturer = br.Manufacturer.ToString();
                LocalAddress = br.LocalAddress.ToString();
                Mode = br.Mode.ToString();
                Name = br.Name;
                SoftwareManufacturer = br.SoftwareManufacturer.ToString();
            }
            // SetSettings checks br for null itself, so it is called even when no radio was found.
            SetSettings();

        }
        /// <summary>
        /// Only the exact strings "Discoverable" and "PowerOff" are matched; any other text,
        /// including null, sets the radio to Connectable. Without a radio nothing changes.
        /// </summary>
        public void ChangeDeviceMode(string mode)
        {
            if (br == null) return;
           switch (mode) 
            {
                case "Discoverable" :
                    br.Mode = RadioMode.Discoverable;
                        break;
                case "PowerOff" :
                    br.Mode = RadioMode.PowerOff;
                        break;
                default :
                    br.Mode = RadioMode.Connectable;
                        break;
            }
       
        }
        private void SetSettings()
        {
            if (br != null)
            {
                this.IsBluetoothSupported = true;
                this.RadioMode = br.Mode;
                // IsDiscoverable is only ever set to true, here, and never reset, so it reflects
                // the mode at construction only.
                if (br.Mode == RadioMode.Discoverable)
                {
                    this.IsDiscoverable = true;
                }

            }
        }

        /// <summary>
        /// Does nothing when the constructor found no primary radio.
        /// </summary>
        public void MakeDiscoverable()
        {
            if (br == null) return;
            // Writes the mode only when it differs, so a radio that is already discoverable is
            // left untouched.
            if (br.Mode != RadioMode.Discoverable)
            {
                br.Mode = RadioMode.Discoverable;
            }
        }

    }
    }
