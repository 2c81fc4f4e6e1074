/*
 * Shows a window that covers the primary screen from its top-left corner. Once the native handle
 * exists, it passes that handle to Cfunction.SetWindowExTransparent. Its size is set in the
 * constructor and set again on every user preference change, so a later screen change is picked
 * up.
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
    /// Wnd_BlackScreen.xaml 的互動邏輯
    /// </summary>
    public partial class Wnd_BlackScreen : Window
    {
        /// <summary>
        /// The native window handle only exists from this point on, so the handle-based call cannot
        /// go in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            Cfunction.SetWindowExTransparent(new System.Windows.Interop.WindowInteropHelper(this).Handle);
        }

        public Wnd_BlackScreen()
        {
            InitializeComponent();

            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            SizeChange();
        }
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            SizeChange();
        }
        /// <summary>
        /// 隨著螢幕尺寸變更,主windows的size要跟著變
        /// </summary>
        private void SizeChange()
        {
            // Uses the primary screen's bounds as reported by Windows Forms, so a second monitor
            // does not affect the size.
            this.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            this.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            Left = 0;
            Top = 0;
        }
    }
}
