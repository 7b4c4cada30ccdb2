/*
 * A radar marker that keeps the Device it was created for and shows that device's name under a
 * blue dot.
 */
#pragma warning disable 1591

#region

using System.Windows.Controls;
using BlueRadar.API;

#endregion

namespace BlueRadar.UI
{
    /// <summary>
    ///     Interaction logic for DeviceControl.xaml
    /// </summary>
    public partial class DeviceControl : UserControl
    {
        public DeviceControl(Device device)
        {
            InitializeComponent();

            Device = device;

            // string.Format writes a null name as an empty string.
            txt_name.Text = string.Format("{0}", device.Name);
        }

        public Device Device { get; set; }
    }
}
