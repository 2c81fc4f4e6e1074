/*
 * One socket call: the command, its argument serialized as a string, and a GUID for the request.
 */
using System;

namespace MvaAppApiShared.SocketApi
{
    public class SocketRequest
    {
        public SocketCommand Command { get; set; }
        public string SerializedObjectToSend { get; set; }
        public Guid RequestGuid { get; set; }
    }
}
