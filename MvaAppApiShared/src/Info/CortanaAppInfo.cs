/*
 * Describes the Cortana package through IMvaAppInfo. The identity strings are built from each
 * other: PackageName feeds PackageFamilyName, which feeds both the AUMID and the microphone
 * consent path. Voice activation is read from a single shared Speech_OneCore key using Cortana's
 * own value names, not from a per-app key as the test apps use.
 */
using System;

namespace MvaAppApiShared.Info
{
    public class CortanaAppInfo : IMvaAppInfo
    {
        public string ApplicationName => "Cortana";
        /// <summary>
        /// Evaluates to "Microsoft.549981C3F5F10_8wekyb3d8bbwe!App".
        /// </summary>
        public string ApplicationUserModelId => $"{this.PackageFamilyName}!App";
        public string ExeName => "Cortana.exe";
        public string PackageFamilyName => $"{this.PackageName}_8wekyb3d8bbwe";
        public string PackageName => "Microsoft.549981C3F5F10";

        public string MicrophonePrivacySettingPath => $@"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone\{this.PackageFamilyName}";
        public string VoiceActivationPrivacySettingKeyPath => $@"SOFTWARE\Microsoft\Speech_OneCore\Preferences";
        public string VoiceActivationPrivacySettingsValueName => "VoiceActivationOn";
        public string VoiceActivationWhenDeviceIsLockedPrivacySettingsValueName => "VoiceActivationEnableAboveLockscreen";

        /// <summary>
        /// A new Version object is created on each read, so compare versions by value.
        /// </summary>
        public Version Version => new Version(2, 2010, 7621, 0);

        public string UwpToExtensionAppCommunicationServiceName => throw new NotImplementedException();

        public int ApiCommunicationPort => throw new NotImplementedException();

        public string ExtensionAppToUwpCommunicationServiceName => throw new NotImplementedException();
    }
}
