/*
 * Seven privacy switches that decide whether an application may use the microphone and voice
 * activation, with a value comparison and a ToString that writes one line per switch.
 */
using System.Text;

namespace MvaAppApiShared.Settings
{
    public class PrivacySettings
    {
        public bool MicrophoneAccessForThisDevice { get; set; }
        public bool AllowAppsToAccessYourMicrophone { get; set; }
        public bool AllowAppToUseMicrophone { get; set; }
        public bool AllowAppsToUseVoiceActivation { get; set; }
        public bool AllowAppsToUseVoiceActivationWhenDeviceIsLocked { get; set; }
        public bool VoiceActivation { get; set; }
        public bool VoiceActivationWhenDeviceIsLocked { get; set; }

        /// <summary>
        /// Static comparison of all seven flags. It has no null check, so a null argument throws
        /// NullReferenceException on the first property read, unlike
        /// KeywordActivationModelHelper.AreEqual, which handles null.
        /// </summary>
        public static bool AreEqual(PrivacySettings first, PrivacySettings second)
        {
            // Any new flag must be added here and in ToString. Otherwise two objects that differ
            // only in that flag will compare equal and will print the same.
            return
                first.MicrophoneAccessForThisDevice == second.MicrophoneAccessForThisDevice &&
                first.AllowAppsToAccessYourMicrophone == second.AllowAppsToAccessYourMicrophone &&
                first.AllowAppToUseMicrophone == second.AllowAppToUseMicrophone &&
                first.AllowAppsToUseVoiceActivation == second.AllowAppsToUseVoiceActivation &&
                first.AllowAppsToUseVoiceActivationWhenDeviceIsLocked == second.AllowAppsToUseVoiceActivationWhenDeviceIsLocked &&
                first.VoiceActivation == second.VoiceActivation &&
                first.VoiceActivationWhenDeviceIsLocked == second.VoiceActivationWhenDeviceIsLocked;
        }

        public override string ToString()
        {
            var s = new StringBuilder();

            // Lines follow the order in which the properties are declared, one "Name: value" per
            // switch.
            s.AppendLine($"MicrophoneAccessForThisDevice: {this.MicrophoneAccessForThisDevice}");
            s.AppendLine($"AllowAppsToAccessYourMicrophone: {this.AllowAppsToAccessYourMicrophone}");
            s.AppendLine($"AllowAppToUseMicrophone: {this.AllowAppToUseMicrophone}");
            s.AppendLine($"AllowAppsToUseVoiceActivation: {this.AllowAppsToUseVoiceActivation}");
            s.AppendLine($"AllowAppsToUseVoiceActivationWhenDeviceIsLocked: {this.AllowAppsToUseVoiceActivationWhenDeviceIsLocked}");
            s.AppendLine($"VoiceActivation: {this.VoiceActivation}");
            s.AppendLine($"VoiceActivationWhenDeviceIsLocked: {this.VoiceActivationWhenDeviceIsLocked}");

            return s.ToString();
        }
    }
}
