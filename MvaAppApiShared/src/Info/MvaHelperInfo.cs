/*
 * Describes the helper executable. ExeName is derived from ApplicationName, so renaming the app
 * renames the exe too. It derives straight from MvaAppsCommonInfo rather than the test-app base,
 * so the only thing it shares with the test apps is the fixed Version. MvaApplicationInfoHolder
 * does not yield it.
 */
using System;

namespace MvaAppApiShared.Info
{
    public class MvaHelperInfo : MvaAppsCommonInfo
    {
        public override string ApplicationName => "MvaHelper";
        /// <summary>
        /// Evaluates to "MvaHelper.exe".
        /// </summary>
        public override string ExeName => $"{ApplicationName}.exe";
        public override string PackageFamilyName => throw new NotImplementedException();
        public override string PackageName => throw new NotImplementedException();

        public override int ApiCommunicationPort => throw new NotImplementedException();

        public override string ApplicationUserModelId => throw new NotImplementedException();
        public override string UwpToExtensionAppCommunicationServiceName => throw new NotImplementedException();
        public override string ExtensionAppToUwpCommunicationServiceName => throw new NotImplementedException();
        public override string MicrophonePrivacySettingPath => throw new NotImplementedException();
        public override string VoiceActivationPrivacySettingKeyPath => throw new NotImplementedException();
        public override string VoiceActivationPrivacySettingsValueName => throw new NotImplementedException();
        public override string VoiceActivationWhenDeviceIsLockedPrivacySettingsValueName => throw new NotImplementedException();
    }
}
