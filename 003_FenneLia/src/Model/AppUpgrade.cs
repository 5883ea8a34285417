/*
 * Holds Ver, Desc, Started and Completed; unset times read as DateTime.MinValue.
 */
using System;

namespace FenneLia.Model
{
    public class AppUpgrade
    {
        public int Ver { get; set; }
        public string Desc { get; set; }
        public System.DateTime Started { get; set; }
        public System.DateTime Completed { get; set; }
    }
}
