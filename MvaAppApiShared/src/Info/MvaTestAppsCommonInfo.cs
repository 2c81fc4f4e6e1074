/*
 * Shared settings for the three test apps: they all use the same exe and service names. The
 * registry paths are built from each subclass's PackageFamilyName or ApplicationUserModelId, so
 * every app gets its own keys.
 */
namespace MvaAppApiShared.Info
{
    public abstract class MvaTestAppsCommonInfo : MvaAppsCommonInfo
    {
        public override string UwpToExtensionAppCommunicationServiceName => "MvaApp.Services.InternalCommunication";
        public override string ApplicationUserModelId => $"{this.PackageFamilyName}!App";
        public override string ExeName => $"MvaUwpApplication.exe";
        public override string ExtensionAppToUwpCommunicationServiceName => "MvaApp.Services.Logger";

        public override string MicrophonePrivacySettingPath => $@"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone\{this.PackageFamilyName}";
        /// <summary>
        /// For MvaApplicationOne this path ends in
        /// "c230944b-3da9-44d1-ac7c-1bb3e3eb3ed3_mcm29a8d0gv8r!App".
        /// </summary>
        public override string VoiceActivationPrivacySettingKeyPath => $@"SOFTWARE\Microsoft\Speech_OneCore\Settings\VoiceActivation\{this.ApplicationUserModelId}";
        public override string VoiceActivationPrivacySettingsValueName => "AgentActivationEnabled";
        public override string VoiceActivationWhenDeviceIsLockedPrivacySettingsValueName => "AgentActivationOnLockScreenEnabled";
    }
}
