/*
 * Holds one export configuration: an app type, a description and its list of export operations.
 */
using System.Collections.Generic;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Export
{
    internal class ExportAppConfig
    {
        public AppType AppType { get; set; }
        public string Description { get; set; }
        public List<ExportOperation> ExportOperations { get; set; }

    }
}
