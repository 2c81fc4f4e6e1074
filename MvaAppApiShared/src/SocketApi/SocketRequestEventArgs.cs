/*
 * Event data that carries a received SocketRequest to its handlers.
 */
using System;

namespace MvaAppApiShared.SocketApi
{
    public class SocketRequestEventArgs : EventArgs
    {
        public SocketRequest Request { get; set; }
    }
}
