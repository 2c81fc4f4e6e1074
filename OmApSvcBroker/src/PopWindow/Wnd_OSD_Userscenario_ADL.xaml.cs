/*
 * Shows lv_tabs with one item selected in a wide window at the bottom centre of the primary
 * screen, then plays ShowOSD_SB; the completed handler hides the window again. Unlike the plain
 * user scenario window, ShowOSD maps each mode number to a different item position.
 * SetUserScenario_Count collapses and disables the smartauto and aca items according to the count.
 * Size and position follow the shared physical-to-WPF scaling with a base size of 1765x300, and
 * they are recomputed on each user preference change.
 */
using Microsoft.Win32;
using System;

using System.Windows;
using OmApSvcBroker.CS;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace OmApSvcBroker.PopWindow
{
    /// <summary>
    /// Wnd_OSD_Userscenario_ADL.xaml 的互動邏輯
    /// </summary>
    public partial class Wnd_OSD_Userscenario_ADL : Window
    {
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            Cfunction.SetWindowExTransparent(new System.Windows.Interop.WindowInteropHelper(this).Handle);
        }

        private Storyboard sbShow = new Storyboard();

        public Wnd_OSD_Userscenario_ADL()
        {
            InitializeComponent();

            sbShow = FindResource("ShowOSD_SB") as Storyboard;

            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            SizeChange();
        }

        public void ShowOSD(int OSD_mode)
        {
            // Stop and hide before changing the selection, so a repeated call restarts the
            // animation from its first key frame.
            sbShow.Stop();
            this.Visibility = Visibility.Hidden;
            // Modes 0 to 3 select items 2 to 5, mode 4 selects item 0 and mode 6 selects item 1.
            // Mode 5 and any other value keep the previous selection, which is then shown again.
            switch (OSD_mode)
            {
                case 0:
                    lv_tabs.SelectedIndex = 2;
                    break;
                case 1:
                    lv_tabs.SelectedIndex = 3;
                    break;
                case 2:
                    lv_tabs.SelectedIndex = 4;
                    break;
                case 3:
                    lv_tabs.SelectedIndex = 5;
                    break;
                case 4:
                    lv_tabs.SelectedIndex = 0;
                    break;
                case 6:
                    lv_tabs.SelectedIndex = 1;
                    break;
            }
            this.Visibility = Visibility.Visible;
            sbShow.Begin();
        }

        public void SetUserScenario_Count(int Count)
        {
            // Count 4 removes both the smartauto and aca items, 5 removes only aca, and 6 keeps
            // them all. Any other count changes nothing, and items removed earlier are never
            // restored here.
            switch (Count)
            {
                case 4:
                    ListBoxItem_smartauto.Visibility = Visibility.Collapsed;
                    ListBoxItem_smartauto.IsEnabled = false;
                    ListBoxItem_aca.Visibility = Visibility.Collapsed;
                    ListBoxItem_aca.IsEnabled = false;
                    break;
                case 5:
                    ListBoxItem_aca.Visibility = Visibility.Collapsed;
                    ListBoxItem_aca.IsEnabled = false;
                    break;
                case 6:
                    break;
            }
        }

        #region Function
        #region Event
        private void DoubleAnimationUsingKeyFrames_Completed(object sender, EventArgs e)
        {
            sbShow.Stop();
            this.Visibility = Visibility.Hidden;
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            SizeChange();
        }
        #endregion
        private void SizeChange()
        {
            double phy_x = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            double phy_y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            double wpf_x = System.Windows.SystemParameters.PrimaryScreenWidth;
            double wpf_y = System.Windows.SystemParameters.PrimaryScreenHeight;

            double wpf_scalingRate_w = phy_x / wpf_x;
            double wpf_scalingRate_h = phy_y / wpf_y;

            // On a 3840x2160 screen at 200% the rate is 2, so the width is 1765 * 1 / 2 = 882.5
            // units, which is 1765 physical pixels; the height is 300 / 2 = 150 units.
            this.Width = 1765 * (phy_x / 3840) / wpf_scalingRate_w;
            this.Height = 300 * (phy_y / 2160) / wpf_scalingRate_h;

            Left = (wpf_x - this.Width) / 2;

            // Continuing that example, the top is 1080 - 150 * 1.77 = 814.5 units, which leaves
            // 115.5 units below the window.
            Top = wpf_y - (this.Height * 1.77);
        }
        public void ChangeUI(bool IsDark)
        {
            Cfunction.ChangeUI_Color(IsDark, this);

        }
        #endregion
    }


}
