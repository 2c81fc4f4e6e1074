/*
 * Status codes for the application's detection setup, requested through
 * SocketCommand.GetMvaStatusCode. The values are explicit, so casting to and from int stays
 * stable.
 */
namespace MvaAppApiShared
{
    public enum MvaStatusCode
    {
        /// <summary>
        /// Zero is the enum default, so a field that was never set reads as UNKNOWN rather than
        /// Success.
        /// </summary>
        UNKNOWN = 0,
        Success = 1,
        KeywordActivationModelIsInvalidOrNotSet = 2,
        BackgroundTaskNotRegistered = 3,
        MicrophoneAccessForThisDeviceIsDenied = 4,
        AllowAppsToAccessYourMicrophoneIsDenied = 5,
        AllowAppMicrophonePrivacyAccessIsDenied = 6,
        AllowAppsToUseVoiceActivationIsDenied = 7,
        VoiceActivationIsDenied = 8,
        AarConfigIsNotForcedToBeUsed = 9,
        AarServiceIsNotRunning = 10,
        CannotCreateConversationalAgentSession = 11,
        AppMayRequireRestart = 12,
    }
}
