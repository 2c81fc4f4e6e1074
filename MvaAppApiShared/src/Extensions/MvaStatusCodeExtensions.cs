/*
 * Turns an MvaStatusCode into a short sentence for display. Each problem code has its own fixed
 * text, and any code without a case falls through to the enum's own name.
 */
namespace MvaAppApiShared.Extensions
{
    public static class MvaStatusCodeExtensions
    {
        /// <summary>
        /// Returns a constant string per code. It does not check the system, so the text describes
        /// the code only, not the current state of the machine.
        /// </summary>
        public static string GetUserFriendlyText(this MvaStatusCode mvaStatusCode)
        {
            switch (mvaStatusCode)
            {
                case MvaStatusCode.KeywordActivationModelIsInvalidOrNotSet:
                    return "Keyword Activation Model is invalid or not set";

                case MvaStatusCode.BackgroundTaskNotRegistered:
                    return "Detection background task is not registered";

                case MvaStatusCode.MicrophoneAccessForThisDeviceIsDenied:
                    return "\"Microphone access for this device\" access is denied";

                case MvaStatusCode.AllowAppsToAccessYourMicrophoneIsDenied:
                    return "\"Allow apps to access your microphone\" access is denied";

                case MvaStatusCode.AllowAppMicrophonePrivacyAccessIsDenied:
                    return "Application microphone access is denied";

                case MvaStatusCode.AllowAppsToUseVoiceActivationIsDenied:
                    return "\"Allow apps to use voice activation\" access is denied";

                case MvaStatusCode.VoiceActivationIsDenied:
                    return "\"Let application respond to keyword\" access is denied";

                case MvaStatusCode.AarConfigIsNotForcedToBeUsed:
                    // Only reports that the registry value named here is expected to be dword:1;
                    // nothing is read from the registry.
                    return "\"UseAarConfigFile\" reg value is not set to dword:1";

                case MvaStatusCode.AarServiceIsNotRunning:
                    // The service name is printed exactly as written; no real instance name is
                    // looked up.
                    return "AarSvc_XXXXX is not running";

                case MvaStatusCode.CannotCreateConversationalAgentSession:
                    return "Application cannot create ConversationalAgentSession";

                case MvaStatusCode.AppMayRequireRestart:
                    return "Application may require restart";

                // UNKNOWN and Success reach here, and so does any int cast to the enum with no
                // named member. ToString then gives the member name or the bare number, e.g.
                // (MvaStatusCode)99 gives "99".
                default: return mvaStatusCode.ToString();
            }
        }
    }
}
