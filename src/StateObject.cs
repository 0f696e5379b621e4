/*
 * Holds the socket that streams the callee's sound and the buffer that AcceptCallback and
 * ReadCallback receive it into.
 */
using System.Net.Sockets;

namespace CallAndPlayForSkype
{
    public class StateObject
    {
        public Socket workSocket = null;
        public byte[] buffer = new byte[65536];
    }
}
