/*
 * Runs a device scan and draws its results on the radar. A search click that finds the worker idle
 * resets the screen, creates a new PositionHelper and starts the worker. The same click also fires
 * the XAML sweep storyboard, and Storyboard_Completed restarts it each time it ends. The worker
 * calls Common.SearchDevices off the UI thread. When it finishes, each device gets a random spot
 * and a DeviceControl on RadarGrid. ScanningDone then enables the button again and stops the
 * sweep. Clicking a marker shows its device in the details list.
 * Send pushes a chosen file to that device.
 * The settings button opens the Settings window, whose saved values the next scan uses.
 */
#pragma warning disable 1591

#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BlueRadar.API;

#endregion

namespace BlueRadar.UI
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created once and reused for every scan; search_btn_MouseDown checks IsBusy before each
        /// start.
        /// </summary>
        private readonly BackgroundWorker bg_search;
        /// <summary>
        /// Replaced on each search click before the worker starts, so GetPos in the completion
        /// handler finds a helper for the current canvas.
        /// </summary>
        private PositionHelper pos_helper;

        public MainWindow()
        {
            InitializeComponent();

            // Restarting on completion makes the two-second sweep loop until ScanningDone calls
            // Stop.
            OnClick_BeginStoryboard.Storyboard.Completed += Storyboard_Completed;

            bg_search = new BackgroundWorker();
            bg_search.DoWork += bg_search_DoWork;
            bg_search.RunWorkerCompleted += bg_search_RunWorkerCompleted;
        }


        private void Storyboard_Completed(object sender, EventArgs e)
        {
            OnClick_BeginStoryboard.Storyboard.Begin();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so
        /// adding controls to RadarGrid is allowed.
        /// </summary>
        private void bg_search_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A search that threw has no result: end the scan and show why.
            if (e.Error != null)
            {
                ScanningDone();
                MessageBox.Show(this, e.Error.Message);
                return;
            }
            var devices = e.Result as System.Collections.ObjectModel.ObservableCollection<Device>;

            foreach (Device device in devices)
            {
                GetPos(device);
            }

            ScanningDone();
        }

        private void GetPos(Device device)
        {
            pos_helper.Random();

            device.X = pos_helper.X;
            device.Y = pos_helper.Y;

            SetDeviceOnRadar(device);
        }


        private void SetDeviceOnRadar(Device device)
        {
            var item = new DeviceControl(device);
            RadarGrid.Children.Add(item);

            item.MouseEnter += d_MouseEnter;
            item.MouseLeave += d_MouseLeave;
            item.MouseDown += d_MouseDown;

            // PositionHelper swaps its coordinates and this swaps them back, so Left gets the
            // helper's x and Top its y. The point sets the marker's top-left corner, not its
            // center.
            Canvas.SetLeft(item, device.Y);
            Canvas.SetTop(item, device.X);
        }


        private void d_MouseDown(object sender, MouseButtonEventArgs e)
        {
            GridDetails.Visibility = Visibility.Visible;
            var item = sender as DeviceControl;
            if (item != null)
            {
                // Clearing first keeps the list to the one clicked device.
                DeviceDetailsList.Items.Clear();
                DeviceDetailsList.Items.Add(item.Device);
            }
        }

        private void d_MouseLeave(object sender, MouseEventArgs e)
        {
            var item = e.Source as DeviceControl;

            // Drops the marker back from the Z-order raised in d_MouseEnter.
            item.SetValue(Panel.ZIndexProperty, 1);
        }

        private void d_MouseEnter(object sender, MouseEventArgs e)
        {
            var item = e.Source as DeviceControl;

            // Lifts the hovered marker above the others while its XAML trigger scales it to 1.3
            // times, so neighbours don't cover it.
            item.SetValue(Panel.ZIndexProperty, 100);
        }

        private void bg_search_DoWork(object sender, DoWorkEventArgs e)
        {
            var settings = Properties.Settings.Default;
            var devices = Common.SearchDevices(settings.MaxDevices, settings.Authenticated, settings.Remembered,
                settings.Unknown, settings.Discoverable);

            e.Result = devices;
        }


        private void ScanningDone()
        {
            // Search btn can use again
            search_btn.IsEnabled = true;
            // Stop scanning animation
            path.Visibility = Visibility.Hidden;
            // Stop radar animation
            OnClick_BeginStoryboard.Storyboard.Stop();
        }


        private void StartScanning()
        {
            // Disable search btn
            search_btn.IsEnabled = false;
            // Clean items
            CleanRadarItem();
            // Hide device list
            GridDetails.Visibility = Visibility.Hidden;
            // Start scanning animation
            path.Visibility = Visibility.Visible;
        }

        private void CleanRadarItem()
        {
            // Removal happens in a second loop because changing Children while enumerating it
            // throws.
            var deleteItems = new List<UIElement>();
            foreach (UIElement itm in RadarGrid.Children)
            {
                // Matching on the type name removes the device markers and keeps the radar rings
                // and centre dot.
                if (itm.GetType().Name == "DeviceControl")
                    deleteItems.Add(itm);
            }
            foreach (UIElement itm in deleteItems)
            {
                RadarGrid.Children.Remove(itm);
            }
        }


        private void close_btn_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void settings_btn_MouseDown(object sender, MouseButtonEventArgs e)
        {
            new Settings { Owner = this }.ShowDialog();
        }

        private void btn_send_Click(object sender, RoutedEventArgs e)
        {
            var device = (Device)DeviceDetailsList.Items[0];
            var dialog = new Microsoft.Win32.OpenFileDialog();
            if (dialog.ShowDialog(this) != true)
                return;

            new BlueSender(device, dialog.FileName).SendFile();
            MessageBox.Show(this, device.LastSendStatus, device.Name);
        }

        private void search_btn_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A click during a running scan skips this block; RunWorkerAsync would throw on a busy
            // worker.
            if (!bg_search.IsBusy)
            {
                StartScanning();

                pos_helper = new PositionHelper(RadarGrid);
                
                bg_search.RunWorkerAsync();
            }
        }
    }
}
