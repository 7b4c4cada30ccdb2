namespace BlueRadar.UI
{
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using BlueRadar.API;

    /// <summary>
    /// A device picker that lists the Bluetooth devices in range, found with the stored scan settings.
    /// </summary>
    public partial class BluetoothDeviceDialog : Window
    {
        public BluetoothDeviceDialog()
        {
            InitializeComponent();

            // The search blocks until the inquiry ends, so it runs off the UI thread.
            var settings = BlueRadar.UI.Properties.Settings.Default;
            Loaded += async (sender, e) => DeviceList.ItemsSource = await Task.Run(() => Common.SearchDevices(
                settings.MaxDevices, settings.Authenticated, settings.Remembered, settings.Unknown, settings.Discoverable));
        }

        private void btn_close_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
    }
}
