/*
 * Holds five string properties describing one tax item, with no validation or logic.
 */
using System;

namespace FenneLia.ERac
{
    class HRTaxItem
    {
        #region Properties

        public String ID { get; set; }

        public String Name { get; set; }

        public String SchemaName { get; set; }

        public String TaxTypeCode { get; set; }

        public String TaxExemptReason { get; set; }

        #endregion
    }

}
