/*
 * Abstract base that leaves every IMvaAppInfo string and the port to subclasses, but fixes Version
 * for all of them. MvaHelperInfo derives from it directly, while the test apps go through
 * MvaTestAppsCommonInfo.
 */
using System;

namespace MvaAppApiShared.Info
{
    public abstract class MvaAppsCommonInfo : IMvaAppInfo
    {
        public abstract string ApplicationName { get; }
        public abstract string PackageFamilyName { get; }
        public abstract string PackageName { get; }
        public abstract int ApiCommunicationPort { get; }

        public abstract string ApplicationUserModelId { get; }
        public abstract string UwpToExtensionAppCommunicationServiceName { get; }
        public abstract string ExeName { get; }
        public abstract string ExtensionAppToUwpCommunicationServiceName { get; }

        public abstract string MicrophonePrivacySettingPath { get; }
        public abstract string VoiceActivationPrivacySettingKeyPath { get; }
        public abstract string VoiceActivationPrivacySettingsValueName { get; }
        public abstract string VoiceActivationWhenDeviceIsLockedPrivacySettingsValueName { get; }

        public Version Version => new Version(1, 0, 54, 1);
    }
}
