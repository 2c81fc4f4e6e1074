/*
 * Marks a socket message as a request or a response; Request is 0.
 */
namespace MvaAppApiShared.SocketApi
{
    public enum SocketMessageType
    {
        Request,
        Response,
    }
}
