/*
 * Shows lv_tabs with the item at index OSD_mode selected, in a wide window at the bottom centre of
 * the primary screen, and plays ShowOSD_SB. The completed handler hides the window again.
 * SetUserScenario_Count collapses and disables the user item when the count is four or less.
 * Sizing uses the same physical-to-WPF conversion as the other pop-ups, with a base size of
 * 1580x269.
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
    /// Wnd_OSD_Userscenario.xaml 的互動邏輯
    /// </summary>
    public partial class Wnd_OSD_Userscenario : Window
    {
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            Cfunction.SetWindowExTransparent(new System.Windows.Interop.WindowInteropHelper(this).Handle);
        }

        private Storyboard sbShow = new Storyboard();

        public Wnd_OSD_Userscenario()
        {
            InitializeComponent();

            sbShow = FindResource("ShowOSD_SB") as Storyboard;

            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            SizeChange();
        }


        /// <summary>
        /// 顯示OSD
        /// </summary>
        /// <param name="OSD_mode"></param>
        public void ShowOSD(int OSD_mode)
        {
            // Stopping and hiding first means that a call made while the animation runs starts it
            // over instead of letting it finish early.
            sbShow.Stop();
            this.Visibility = Visibility.Hidden;
            // OSD_mode is used as the item position directly, with no mapping.
            lv_tabs.SelectedIndex = OSD_mode;
            this.Visibility = Visibility.Visible;
            sbShow.Begin();
        }

        public void SetUserScenario_Count(int Count)
        {
            // Counts above four leave the item as it is, and nothing here shows it again once it
            // is collapsed.
            if (Count <= 4)
            {
                ListBoxItem_user.Visibility = Visibility.Collapsed;
                ListBoxItem_user.IsEnabled = false;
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

            // On a 1920x1080 screen at 150% this gives 1580 * 0.5 / 1.5 ≈ 526.7 units wide and 269
            // * 0.5 / 1.5 ≈ 89.7 high.
            this.Width = 1580 * (phy_x / 3840) / wpf_scalingRate_w;
            this.Height = 269 * (phy_y / 2160) / wpf_scalingRate_h;

            Left = (wpf_x - this.Width) / 2;

            // With that height the top is 720 - 89.7 * 1.77 ≈ 561.3, which leaves 0.77 heights
            // below the window.
            Top = wpf_y - (this.Height * 1.77);
        }
        public void ChangeUI(bool IsDark)
        {
            Cfunction.ChangeUI_Color(IsDark, this);

        }
        #endregion
    }


}
