namespace BlueRadar.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using BlueRadar.UI.Properties;
    using BlueRadar.API;

    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : Window
    {
        public Settings()
        {
            InitializeComponent();
            // The controls edit the stored scan settings in place.
            DataContext = BlueRadar.UI.Properties.Settings.Default;
        }

        /// <summary>
        /// Reload drops this window's unsaved edits and keeps the settings saved before.
        /// </summary>
        private void btn_close_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Discard unsaved settings
            BlueRadar.UI.Properties.Settings.Default.Reload();

            Close();
        }

        private void btn_save_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // save settings
            BlueRadar.UI.Properties.Settings.Default.Save();

            Close();

        }

        private void btn_devices_Click(object sender, RoutedEventArgs e)
        {
            BluetoothDeviceDialog bdd = new BluetoothDeviceDialog();
            // Show is modeless, so this window stays usable while the device picker is open.
            bdd.Show();
        }
    }
}
