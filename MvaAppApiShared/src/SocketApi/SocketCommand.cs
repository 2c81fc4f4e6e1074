/*
 * Operations that can be requested over the socket API. The values are implicit, counting up from
 * zero, so inserting a member renumbers every member after it.
 */
namespace MvaAppApiShared.SocketApi
{
    public enum SocketCommand
    {
        GetLocalPath,
        GetDetectionDateTimes,
        GetMvaStatusCode,
        GetPrivacySettings,
        SetupAllPrivacySettings,
        RegisterBackgroundActivation,
        ResetDetectionDateTimes,
        SetDetectionFlowSettings,
        SetPrivacySettings,
    }
}
