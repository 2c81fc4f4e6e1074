/*
 * Runs the hidden main window. It builds the popups, keeps their colours matched to the system's
 * light or dark theme, calls the toast helpers when an app id is stored, and turns each hotkey
 * code from the WMI watcher into an action. Codes arrive on WMI's thread and are queued onto this
 * window's dispatcher, so all popup work runs on the UI thread. Any exception an action throws is
 * logged rather than ending the program.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using OmApSvcBroker.CS;
using OmApSvcBroker.PopWindow;
using static OmApSvcBroker.CS.WMIEvent;

namespace OmApSvcBroker
{
    /// <summary>
    /// Hidden window that owns the popups and acts on each hotkey code.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These are full key names, hive included, which is the form Registry.GetValue takes; the
        /// Scenario key sits under the program's own key.
        /// </summary>
        public static string str__NB_registry = @"HKEY_CURRENT_USER\Software\OmApSvcBroker";
        public static string str__Scenario_registry = @"HKEY_CURRENT_USER\Software\OmApSvcBroker\Scenario";

        /// <summary>
        /// The SystemUsesLightTheme value under this key decides the theme in ChangeUI.
        /// </summary>
        private const string str__Personalize_registry = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";

        /// <summary>
        /// The class of the Bluetooth radio manager.
        /// </summary>
        private static readonly Guid CLSID_BluetoothRadioManager = new Guid("AFD198AC-5F30-4E89-A789-5DDF60A69366");

        private Wnd_OSD wnd_OSD;
        private Wnd_BlackScreen wnd_BlackScreen;
        // One of the two performance-mode windows, as the ADL value chooses.
        private Wnd_OSD_Userscenario wnd_OSD_Userscenario;
        private Wnd_OSD_Userscenario_ADL wnd_OSD_Userscenario_ADL;
        /// <summary>
        /// Created along with the window, but it only starts watching once Start is called at the
        /// end of the constructor.
        /// </summary>
        private WMIEvent wmiEvent = new WMIEvent();

        public MainWindow()
        {
            InitializeComponent();

            wnd_OSD = new Wnd_OSD();
            wnd_BlackScreen = new Wnd_BlackScreen();
            // Registry.GetValue returns null when the key is missing and the default 0 when only
            // the value is missing. Convert.ToInt32 turns null into 0 as well, so an unset count
            // becomes 0.
            int Scenario_Count = Convert.ToInt32(Registry.GetValue(str__Scenario_registry, "Scenario_Count", 0));
            // Only a value whose text is exactly "1" picks the ADL window; a missing key gives
            // null and so the plain window. Exactly one of the two fields is ever set, which is
            // why later calls reach them through ?..
            if (Registry.GetValue(str__Scenario_registry, "ADL", "")?.ToString() == "1")
            {
                wnd_OSD_Userscenario_ADL = new Wnd_OSD_Userscenario_ADL();
                wnd_OSD_Userscenario_ADL.SetUserScenario_Count(Scenario_Count);
            }
            else
            {
                wnd_OSD_Userscenario = new Wnd_OSD_Userscenario();
                wnd_OSD_Userscenario.SetUserScenario_Count(Scenario_Count);
            }

            // Must run after wnd_OSD is created, because ChangeUI calls it without a null check.
            ChangeUI();
            // A change to system preferences raises this event, so the popups are recoloured at
            // run time; the handler simply reapplies the colours that match the current registry
            // value.
            SystemEvents.UserPreferenceChanged += (sender, e) => ChangeUI();

            // Toast reads its counter under the same key, so nothing is shown while the key is missing.
            string APP_ID = Registry.GetValue(str__NB_registry, "APP_ID", "")?.ToString();
            if (!string.IsNullOrEmpty(APP_ID))
            {
                Toast.ShowBackupToast(APP_ID);
                Toast.ShowBSMIToast(APP_ID);
            }

            // WPF windows may only be touched on the thread that created them, so each code is
            // queued onto the dispatcher. BeginInvoke does not wait, so the WMI thread is not
            // blocked, and the handler is attached before Start so that no code arrives unhandled.
            wmiEvent.HotkeyArrived += code => Dispatcher.BeginInvoke(new Action(() => OnHotkey(code)));
            wmiEvent.Start();
        }

        private void ChangeUI()
        {
            // A missing value, or one not stored as an int, counts as light; only an int 0 gives
            // dark.
            bool IsDark = Registry.GetValue(str__Personalize_registry, "SystemUsesLightTheme", 1) is int light && light == 0;
            wnd_OSD.ChangeUI(IsDark);
            wnd_OSD_Userscenario?.ChangeUI(IsDark);
            wnd_OSD_Userscenario_ADL?.ChangeUI(IsDark);
        }

        private void OnHotkey(int code)
        {
            try
            {
                // Codes fall into separate ranges: 0 to 16 pick an OSD picture, 0x20 to 0x26 pick
                // a performance mode, and three single codes follow; any other code does nothing.
                if (code >= 0 && code <= Code_OSD_Last)
                {
                    wnd_OSD.ShowOSD((Type_OSD)code);
                }
                else if (code >= Code_UserScenario && code <= Code_UserScenario_Last)
                {
                    // Example: code 0x23 gives mode 3, so setOC receives "4" and the scenario
                    // window shows mode 3.
                    int mode = code - Code_UserScenario;
                    OverClock.setOC(3, (mode + 1).ToString());
                    // Only one of these two fields is non-null, so only the window chosen at
                    // startup shows the mode.
                    wnd_OSD_Userscenario?.ShowOSD(mode);
                    wnd_OSD_Userscenario_ADL?.ShowOSD(mode);
                }
                else if (code == Code_Bluetooth)
                {
                    SwitchBluetooth();
                }
                else if (code == Code_BlackScreen_On)
                {
                    wnd_BlackScreen.Show();
                }
                else if (code == Code_BlackScreen_Off)
                {
                    wnd_BlackScreen.Hide();
                }
            }
            catch (Exception ex)
            {
                // A failed action is logged; the program keeps running.
                Cfunction.Log(ex.ToString());
            }
        }

        private void SwitchBluetooth()
        {
            // Creating the COM object by its CLSID throws when the class is not registered; the
            // exception reaches OnHotkey's catch and is logged there.
            var radioManager = (IMediaRadioManager)Activator.CreateInstance(Type.GetTypeFromCLSID(CLSID_BluetoothRadioManager));
            // A non-zero result means the state could not be read, so nothing is switched and no
            // OSD is shown.
            if (RadioManager.GetRadioStatus(radioManager, out DEVICE_RADIO_STATE RadioState) != 0)
            {
                return;
            }

            // Only DRS_RADIO_ON turns into software-off; every other state asks for on. For
            // example, DRS_HW_RADIO_OFF leads to a DRS_RADIO_ON request.
            DEVICE_RADIO_STATE newState = RadioState == DEVICE_RADIO_STATE.DRS_RADIO_ON ? DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF : DEVICE_RADIO_STATE.DRS_RADIO_ON;
            if (RadioManager.SetRadioStatus(radioManager, newState) == 0)
            {
                // The OSD shows the requested state, and only after the switch has succeeded.
                wnd_OSD.ShowOSD(newState == DEVICE_RADIO_STATE.DRS_RADIO_ON ? Type_OSD.OSD_Bluetooth_on : Type_OSD.OSD_Bluetooth_off);
            }
        }
    }
}
