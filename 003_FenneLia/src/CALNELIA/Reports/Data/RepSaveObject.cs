/*
 * Pairs a string key with a list of typed parameter values.
 */
using System.Collections.Generic;

namespace CALNELIA.Reports.Data
{
    public class RepSaveObject<T>
    {
        public string Key { get; set; }

        public List<T> Params { get; set; }
    }
}
