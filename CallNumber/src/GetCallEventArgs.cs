/*
 * Carries the caller number, status text and 1-based channel id to subscribers.
 */
using System;

namespace CallNumber
{
    public class GetCallEventArgs : EventArgs
    {
        public string phonenum { get; set; }

        public string strmsg { get; set; }

        public string ChannelId { get; set; }
    }
}
