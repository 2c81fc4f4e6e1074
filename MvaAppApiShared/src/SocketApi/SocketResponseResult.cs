/*
 * Outcome of handling a request; Ok is 0, the enum default.
 */
namespace MvaAppApiShared.SocketApi
{
    public enum SocketResponseResult
    {
        Ok,
        Exception,
    }
}
