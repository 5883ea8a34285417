/*
 * Holds Konto1, Naziv and NazivKratki strings with PROM and the Sys fields.
 */
using System;

namespace FenneLia.Model
{
    public class Konto
    {
        public int ID { get; set; }
        /// <summary>
        /// C# forbids a member named like its enclosing type, so this cannot be renamed Konto.
        /// </summary>
        public string Konto1 { get; set; }
        public string Naziv { get; set; }
        public string NazivKratki { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
