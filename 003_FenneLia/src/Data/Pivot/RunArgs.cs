/*
 * Carries the From and To dates a pivot report is run for.
 */
using System;

namespace FenneLia.Data.Pivot
{
    public class RunArgs
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
