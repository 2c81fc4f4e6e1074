using System;
using System.Management;

namespace OmApSvcBroker.CS
{
    /// <summary>
    /// Watches the hotkey WMI event and hands each code on through HotkeyArrived, on WMI's thread.
    /// </summary>
    public class WMIEvent
    {
        /// <summary>
        /// The pictures of Wnd_OSD, in its order; codes 0 to 16 name them.
        /// </summary>
        public enum Type_OSD
        {
            OSD_Touchpad_on,
            OSD_Touchpad_off,
            OSD_Microphone_on,
            OSD_Microphone_off,
            OSD_Webcam_on,
            OSD_Webcam_off,
            OSD_fnlock_on,
            OSD_fnlock_off,
            OSD_PD_on,
            OSD_Webcam_lock,
            OSD_Fnkey,
            OSD_Bluetooth_off,
            OSD_Bluetooth_on,
            OSD_mic_vol_0,
            OSD_mic_vol_30,
            OSD_mic_vol_60,
            OSD_mic_vol_100,
        }

        public const int Code_OSD_Last = (int)Type_OSD.OSD_mic_vol_100;
        /// <summary>
        /// Code_UserScenario + mode, for the performance modes 0 to 6.
        /// </summary>
        public const int Code_UserScenario = 0x20;
        public const int Code_UserScenario_Last = 0x26;
        public const int Code_Bluetooth = 0x30;
        public const int Code_BlackScreen_On = 0x31;
        public const int Code_BlackScreen_Off = 0x32;

        private ManagementEventWatcher watcher;

        public event Action<int> HotkeyArrived;

        public void Start()
        {
            watcher = new ManagementEventWatcher(new ManagementScope(@"root\WMI"), new WqlEventQuery("SELECT * FROM AcpiTest_EventULong"));
            watcher.EventArrived += (sender, e) => HotkeyArrived?.Invoke(Convert.ToInt32(e.NewEvent.Properties["ULong"].Value));
            watcher.Start();
        }
    }
}
