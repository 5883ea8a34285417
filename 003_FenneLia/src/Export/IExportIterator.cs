/*
 * Contract that yields export items of type T for a date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FenneLia.Export
{
    internal interface IExportIterator<T>
    {
        IEnumerable<T> Iterator(DateTime from, DateTime to);
    }
}
