using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;

namespace OmApSvcBroker.CS
{
    /// <summary>
    /// Shared helpers: log, registry, native window style and theme colours.
    /// </summary>
    public static class Cfunction
    {
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_TRANSPARENT = 0x00000020;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        /// <summary>
        /// Appends a time-stamped line to OmApSvcBroker.log beside the program; a failed write is
        /// ignored.
        /// </summary>
        public static void Log(string message)
        {
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OmApSvcBroker.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }

        /// <summary>
        /// keyName is a full key name, hive included, as Registry.SetValue takes it.
        /// </summary>
        public static void SetRegister(string keyName, string valueName, string value)
        {
            Registry.SetValue(keyName, valueName, value);
        }

        /// <summary>
        /// Adds WS_EX_TRANSPARENT, so mouse clicks pass through the window.
        /// </summary>
        public static void SetWindowExTransparent(IntPtr hwnd)
        {
            int extendedStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
            SetWindowLong(hwnd, GWL_EXSTYLE, extendedStyle | WS_EX_TRANSPARENT);
        }

        /// <summary>
        /// The window keeps its transparent background; the theme colours go to the plate its Viewbox
        /// holds (the OSD grid, or the mode list and its text).
        /// </summary>
        public static void ChangeUI_Color(bool IsDark, Window window)
        {
            Brush plate = new SolidColorBrush(IsDark ? Color.FromArgb(0xE6, 0x20, 0x20, 0x20) : Color.FromArgb(0xE6, 0xF3, 0xF3, 0xF3));
            switch ((window.Content as Viewbox)?.Child)
            {
                case Panel panel: panel.Background = plate; break;
                case Control control: control.Background = plate; control.Foreground = IsDark ? Brushes.White : Brushes.Black; break;
            }
        }
    }
}
