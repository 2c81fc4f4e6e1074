/*
 * Checks the fixed data that the shared library hands out and the text forms of its settings
 * classes. It covers the app descriptions and their registry paths and ports, the helper's exe
 * name, the culture list, the status-code texts, and the ToString and AreEqual output of the two
 * settings classes. Each test builds its own objects, so no state is shared between tests and they
 * may run in any order.
 */
using System;
using System.Linq;
using MvaAppApiShared.Extensions;
using MvaAppApiShared.Info;
using MvaAppApiShared.Services;
using MvaAppApiShared.Settings;
using Xunit;

namespace MvaAppApiShared.Tests
{
    public class InfoAndSettingsTests
    {
        [Fact]
        public void AppDescriptionsHoldCortanaAndThreeTestAppsOnDistinctPorts()
        {
            // ToList keeps the holder's order so that the indexes below match it: the first app is
            // at 0 and the test apps are at 1 to 3.
            var apps = new MvaApplicationInfoHolder().MvaAppInfos.ToList();

            // Assert.Equal on two sequences compares them element by element, so the names must
            // come in exactly this order as well as being present.
            Assert.Equal(new[] { "Cortana", "MvaApplicationOne", "MvaApplicationTwo", "MvaApplicationThree" }, apps.Select(a => a.ApplicationName));

            var cortana = apps[0];
            Assert.Equal("Microsoft.549981C3F5F10_8wekyb3d8bbwe!App", cortana.ApplicationUserModelId);
            Assert.Equal(@"SOFTWARE\Microsoft\Speech_OneCore\Preferences", cortana.VoiceActivationPrivacySettingKeyPath);
            Assert.Equal(new Version(2, 2010, 7621, 0), cortana.Version);
            // The lambda defers the property read into Assert.Throws; read directly, the getter
            // would throw before the assertion could catch it.
            Assert.Throws<NotImplementedException>(() => cortana.ApiCommunicationPort);

            // The second app's other values are built from its package family name: the user model
            // id appends "!App", and both registry paths end in the family name or the user model
            // id.
            var one = apps[1];
            Assert.Equal("c230944b-3da9-44d1-ac7c-1bb3e3eb3ed3_mcm29a8d0gv8r", one.PackageFamilyName);
            Assert.Equal("c230944b-3da9-44d1-ac7c-1bb3e3eb3ed3_mcm29a8d0gv8r!App", one.ApplicationUserModelId);
            Assert.Equal(@"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone\c230944b-3da9-44d1-ac7c-1bb3e3eb3ed3_mcm29a8d0gv8r", one.MicrophonePrivacySettingPath);
            Assert.Equal(@"SOFTWARE\Microsoft\Speech_OneCore\Settings\VoiceActivation\c230944b-3da9-44d1-ac7c-1bb3e3eb3ed3_mcm29a8d0gv8r!App", one.VoiceActivationPrivacySettingKeyPath);
            Assert.Equal(new Version(1, 0, 54, 1), one.Version);

            // Skip(1) leaves out the first app, whose port getter throws. The three test apps use
            // ports 2 apart: 7542, 7544, 7546.
            Assert.Equal(new[] { 7542, 7544, 7546 }, apps.Skip(1).Select(a => a.ApiCommunicationPort));
            Assert.Equal("MvaHelper.exe", new MvaHelperInfo().ExeName);
        }

        [Fact]
        public void CultureInfoHolderGivesFiveCulturesInOrder()
        {
            // Both the count and the order are fixed; a culture added or moved anywhere breaks
            // this check.
            Assert.Equal(new[] { "zh-CN", "en-GB", "en-IN", "en-US", "ja-JP" }, new CultureInfoHolder().CultureInfos.Select(c => c.Name));
        }

        [Fact]
        public void StatusCodesReadAsTextOrFallBackToTheirName()
        {
            Assert.Equal("Detection background task is not registered", MvaStatusCode.BackgroundTaskNotRegistered.GetUserFriendlyText());
            Assert.Equal("Success", MvaStatusCode.Success.GetUserFriendlyText());
            // default(MvaStatusCode) is the enum value 0, whichever member it names, and the test
            // fixes the text that value reads as.
            Assert.Equal("UNKNOWN", default(MvaStatusCode).GetUserFriendlyText());
        }

        [Fact]
        public void DetectionFlowSettingsDefaultToOneSecondAndListEachValue()
        {
            var settings = new DetectionFlowSettings { SetListening = true };

            // ToString puts each "Name: Value" on its own line and ends the last line with a
            // newline too, hence the trailing "|". Replacing Environment.NewLine keeps the
            // expected text the same on any platform. Both time fields read 1 although only
            // SetListening was set.
            Assert.Equal(
                "RequestForegroundActivation: False|SaveAudioFile: False|PlaySound: False|SetListening: True|" +
                "ListeningTimeInSeconds: 1|SetSpeaking: False|SpeakingTimeInSeconds: 1|",
                settings.ToString().Replace(Environment.NewLine, "|"));
        }

        [Fact]
        public void PrivacySettingsDifferInAnyFlagAndListEachFlag()
        {
            var first = new PrivacySettings { VoiceActivation = true };
            var second = new PrivacySettings { VoiceActivation = true };

            // Two separately built objects with the same flags compare equal, so AreEqual compares
            // the flags rather than the references.
            Assert.True(PrivacySettings.AreEqual(first, second));
            second.VoiceActivationWhenDeviceIsLocked = true;
            // Changing only the one flag that the first instance lacks is enough to make the pair
            // unequal.
            Assert.False(PrivacySettings.AreEqual(first, second));

            // The seven flags are listed in a fixed order; only VoiceActivation was set, so every
            // other flag prints False.
            Assert.Equal(
                "MicrophoneAccessForThisDevice: False|AllowAppsToAccessYourMicrophone: False|AllowAppToUseMicrophone: False|" +
                "AllowAppsToUseVoiceActivation: False|AllowAppsToUseVoiceActivationWhenDeviceIsLocked: False|" +
                "VoiceActivation: True|VoiceActivationWhenDeviceIsLocked: False|",
                first.ToString().Replace(Environment.NewLine, "|"));
        }
    }
}
