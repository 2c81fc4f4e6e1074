/*
 * Shows Windows toast notifications for the given app ID. ShowBackupToast needs a RECOVERYCD_ISO
 * folder under the Windows directory and a BackupToast registry counter of at most 2. It then
 * picks the message by UI language and raises the counter after a successful Show. Starting from
 * 0, the counter reaches 3 after three toasts, so no more are shown. Clicking the backup toast
 * opens the BurnRecovery URI through the shell.
 */
using System;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace OmApSvcBroker.CS
{
    class Toast
    {
        public static void ShowBackupToast(string APP_ID)
        {
            string CheckRecoveryIsoFolder = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\RE_DRIVE\\RECOVERYCD_ISO";
            // A missing value reads as "0". The counter records how many backup toasts have been
            // shown.
            int iBackupToast = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(MainWindow.str__NB_registry, "BackupToast", "0").ToString());
            if (iBackupToast <=2 && !string.IsNullOrEmpty(APP_ID) && Directory.Exists( CheckRecoveryIsoFolder))
            {
                Cfunction.Log("Popup Backup Toast.");
                XmlDocument xml = new XmlDocument();
                // The LCID is matched exactly as a decimal string, so a regional variant that is
                // not listed, such as zh-HK (3076), falls to the English default.
                switch (CultureInfo.CurrentUICulture.LCID.ToString())
                {
                    case "1028": xml.LoadXml(Properties.Resources.Backup_zh_tw); break; //Chinese (Traditional) 
                    case "2052": xml.LoadXml(Properties.Resources.Backup_zh_cn); break; //Chinese (Simplified) 
                    case "1041": xml.LoadXml(Properties.Resources.Backup_ja); break;    //Japanese 
                    case "1031": xml.LoadXml(Properties.Resources.Backup_de); break;    //German 
                    case "1036": xml.LoadXml(Properties.Resources.Backup_fr); break;    //French 
                    case "1055": xml.LoadXml(Properties.Resources.Backup_tr); break;    //Turkish 
                    case "1040": xml.LoadXml(Properties.Resources.Backup_it); break;    //Italian 
                    case "1045": xml.LoadXml(Properties.Resources.Backup_pl); break;    //Polish 
                    case "3082": xml.LoadXml(Properties.Resources.Backup_es); break;    //Spanish 
                    case "1042": xml.LoadXml(Properties.Resources.Backup_ko); break;    //Korean 
                    case "1046": xml.LoadXml(Properties.Resources.Backup_pt); break;    //Portuguese 
                    case "1049": xml.LoadXml(Properties.Resources.Backup_ru); break;    //Russian 
                    default: xml.LoadXml(Properties.Resources.Backup_en_us); break;                                                        //English 
                }


                try
                {
                    ToastNotification toast = new ToastNotification(xml);
                    toast.Activated += ToastActivated;

                    // If creating the notifier or showing the toast throws, the counter write
                    // below is skipped. The count stays the same, and a later call tries again.
                    ToastNotificationManager.CreateToastNotifier(APP_ID + "!App").Show(toast);
                    Cfunction.SetRegister(MainWindow.str__NB_registry, "BackupToast", (iBackupToast+1).ToString());
                }
                catch {
                }
            }
        }

        /// <summary>
        /// This runs when the user clicks the backup toast. UseShellExecute lets the shell pass the
        /// custom URI scheme to whatever handler is registered for it.
        /// </summary>
        private static void ToastActivated(ToastNotification sender, object e)
        {
            Process.Start(new ProcessStartInfo("pelravel-mc:BurnRecovery") { UseShellExecute = true });
        }

        private static void ToastDismissed(ToastNotification sender, ToastDismissedEventArgs e)
        {

        }

        /// <summary>
        /// Shows the BSMI message only when the UI culture is Traditional Chinese (1028) and an app
        /// ID is given. No counter is read or written, so it appears on every call, and no
        /// activation handler is attached.
        /// </summary>
        public static void ShowBSMIToast(string APP_ID)
        {
            if (CultureInfo.CurrentUICulture.LCID.ToString() == "1028")   //Chinese(Traditional)
            {
                if (!string.IsNullOrEmpty(APP_ID))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(Properties.Resources.BSMI_XML);

                    try
                    {
                        ToastNotification toast = new ToastNotification(xml);
                        ToastNotificationManager.CreateToastNotifier(APP_ID + "!App").Show(toast);
                    }
                    catch { }
                }
            }
        }
    }
}
