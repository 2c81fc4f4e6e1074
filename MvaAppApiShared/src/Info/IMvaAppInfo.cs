/*
 * Contract for one voice-assistant application's identity, registry locations and communication
 * endpoints. It is implemented by CortanaAppInfo and the MvaAppsCommonInfo hierarchy, and
 * enumerated by MvaApplicationInfoHolder.
 */
using System;

namespace MvaAppApiShared.Info
{
    public interface IMvaAppInfo
    {
        string ApplicationName { get; }
        string ApplicationUserModelId { get; }
        string ExeName { get; }
        string PackageFamilyName { get; }
        string PackageName { get; }
        string ExtensionAppToUwpCommunicationServiceName { get; }
        string UwpToExtensionAppCommunicationServiceName { get; }

        /// <summary>
        /// These paths carry no hive prefix; the caller chooses which registry root to open them
        /// under.
        /// </summary>
        string MicrophonePrivacySettingPath { get; }
        string VoiceActivationPrivacySettingKeyPath { get; }
        string VoiceActivationPrivacySettingsValueName { get; }
        string VoiceActivationWhenDeviceIsLockedPrivacySettingsValueName { get; }

        int ApiCommunicationPort { get; }

        Version Version { get; }
    }
}
