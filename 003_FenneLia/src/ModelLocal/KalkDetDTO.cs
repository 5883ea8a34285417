/*
 * Extends KalkDet with three display strings.
 */
using FenneLia.Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// NotMapped keeps Entity Framework from mapping this subclass to a table.
    /// </summary>
    [NotMapped]
    class KalkDetDTO : KalkDet
    {
        public string IDENT { get; set; }
        public string NazivRobe { get; set; }
        public string Jm { get; set; }
    }
}
