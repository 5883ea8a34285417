/*
 * Event data carrying two strings, an identifier and a message.
 */
using System;

namespace FenneLia.ModelLocal
{
    internal class ProcessEventArgs : EventArgs
    {
        public string ID { get; set; }

        public string Msg { get; set; }
    }
}
