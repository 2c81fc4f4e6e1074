/*
 * Shows one on-screen indicator image at a time in a small window at the bottom centre of the
 * primary screen. ShowOSD hides any image still showing, picks the named image element for the
 * requested Type_OSD, and makes that image and the window visible. It then starts the ShowOSD_SB
 * storyboard. The animation's completed handler stops the storyboard and hides both again.
 * img_TargetName carries the current image between these calls, and size and position are
 * recomputed at construction and on each user preference change.
 */
using Microsoft.Win32;
using System;

using System.Windows;
using OmApSvcBroker.CS;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using static OmApSvcBroker.CS.WMIEvent;

namespace OmApSvcBroker.PopWindow
{
    /// <summary>
    /// Wnd_OSD.xaml 的互動邏輯
    /// </summary>
    public partial class Wnd_OSD : Window
    {
        /// <summary>
        /// The image currently on show; it is null until the first ShowOSD call, which tells
        /// ShowOSD there is nothing to hide yet.
        /// </summary>
        private Image img_TargetName;

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            Cfunction.SetWindowExTransparent(new System.Windows.Interop.WindowInteropHelper(this).Handle);
        }

        private Storyboard sbShow = new Storyboard();

        public Wnd_OSD()
        {
            InitializeComponent();

            // Replaces the empty storyboard from the field initializer with the resource; the as
            // cast gives null if the resource is not a Storyboard.
            sbShow = FindResource("ShowOSD_SB") as Storyboard;

            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            SizeChange();
        }
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            SizeChange();
        }

        /// <summary>
        /// Animation播放完成時發生的事情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoubleAnimationUsingKeyFrames_Completed(object sender, EventArgs e)
        {
            // Stopping before hiding resets the animated values, so the next Begin starts from the
            // first key frame.
            sbShow.Stop();

            img_TargetName.Visibility = Visibility.Hidden;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 顯示OSD
        /// </summary>
        /// <param name="OSD"></param>
        public void ShowOSD(Type_OSD OSD)
        {
            // Hides the previous image first so that two images are never visible at once when
            // calls follow quickly.
            if (img_TargetName != null)
            {
                sbShow.Stop();
                img_TargetName.Visibility = Visibility.Hidden;
                this.Visibility = Visibility.Hidden;
            }
            // A value with no case leaves img_TargetName on its previous image, which is then
            // shown again.
            switch (OSD)
            {
                case Type_OSD.OSD_fnlock_off:
                    img_TargetName = OSD_fnlock_off;
                    break;
                case Type_OSD.OSD_fnlock_on:
                    img_TargetName = OSD_fnlock_on;
                    break;
                case Type_OSD.OSD_Microphone_off:
                    img_TargetName = OSD_Microphone_off;
                    break;
                case Type_OSD.OSD_Microphone_on:
                    img_TargetName = OSD_Microphone_on;
                    break;
                case Type_OSD.OSD_PD_on:
                    img_TargetName = OSD_PD_on;
                    break;
                case Type_OSD.OSD_Touchpad_off:
                    img_TargetName = OSD_Touchpad_off;
                    break;
                case Type_OSD.OSD_Touchpad_on:
                    img_TargetName = OSD_Touchpad_on;
                    break;
                case Type_OSD.OSD_Webcam_off:
                    img_TargetName = OSD_Webcam_off;
                    break;
                case Type_OSD.OSD_Webcam_on:
                    img_TargetName = OSD_Webcam_on;
                    break;
                case Type_OSD.OSD_Webcam_lock:
                    img_TargetName = OSD_Webcam_lock;
                    break;
                case Type_OSD.OSD_Bluetooth_off:
                    img_TargetName = OSD_Bluetooth_off;
                    break;
                case Type_OSD.OSD_Bluetooth_on:
                    img_TargetName = OSD_Bluetooth_on;
                    break;
                case Type_OSD.OSD_Fnkey:
                    img_TargetName = OSD_Fnkey;
                    break;
                case Type_OSD.OSD_mic_vol_0:
                    img_TargetName = OSD_mic_vol_0;
                    break;
                case Type_OSD.OSD_mic_vol_30:
                    img_TargetName = OSD_mic_vol_30;
                    break;
                case Type_OSD.OSD_mic_vol_60:
                    img_TargetName = OSD_mic_vol_60;
                    break;
                case Type_OSD.OSD_mic_vol_100:
                    img_TargetName = OSD_mic_vol_100;
                    break;
            }
            img_TargetName.Visibility = Visibility.Visible;
            this.Visibility = Visibility.Visible;
            sbShow.Begin();
        }

        public void ChangeUI(bool IsDark)
        {
            Cfunction.ChangeUI_Color(IsDark, this);
        }
        private void SizeChange()
        {
            // phy_x and phy_y are physical pixels, while wpf_x and wpf_y are WPF
            // device-independent units.
            double phy_x = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            double phy_y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            double wpf_x = System.Windows.SystemParameters.PrimaryScreenWidth;
            double wpf_y = System.Windows.SystemParameters.PrimaryScreenHeight;

            // Physical pixels per WPF unit: for example, a 1920x1080 screen at 150% scaling gives
            // 1920 / 1280 = 1.5.
            double wpf_scalingRate_w = phy_x / wpf_x;
            double wpf_scalingRate_h = phy_y / wpf_y;

            // Scales 304x268 by the screen's ratio to 3840x2160, then divides by the rate to get
            // WPF units; in the 1920x1080, 150% example this gives 304 * 0.5 / 1.5 ≈ 101.3 wide
            // and 268 * 0.5 / 1.5 ≈ 89.3 high.
            this.Width = 304 * (phy_x / 3840) / wpf_scalingRate_w;
            this.Height = 268 * (phy_y / 2160) / wpf_scalingRate_h;

            Left = (wpf_x - this.Width) / 2;

            // The top sits 1.77 heights above the screen bottom, so 0.77 heights stay free below
            // the window; in the example, 720 - 89.3 * 1.77 ≈ 561.9.
            Top = wpf_y - (this.Height * 1.77);

        }

    }
}
