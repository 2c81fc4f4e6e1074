/*
 * Reply to a socket call: a GUID, an Ok or Exception result, and the serialized return value.
 */
using System;

namespace MvaAppApiShared.SocketApi
{
    public class SocketResponse
    {
        public Guid Guid { get; set; }
        public SocketResponseResult Result { get; set; }
        public string SerializedReturnObject { get; set; }
    }
}
