/*
 * Holds template settings under IDPod and VS: TemplateName, DocNameOnReport and RDLCName, then
 * header text, header logo path, footer text, marketing text and sign picture path, with the Sys
 * fields.
 */
using System;

namespace FenneLia.Model
{
    public class DocTemplate
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VS { get; set; }
        public string TemplateName { get; set; }
        public string DocNameOnReport { get; set; }
        public string RDLCName { get; set; }
        public string HeaderText { get; set; }
        /// <summary>
        /// Each text or path property is paired with an int ...Inherit property; the class never
        /// reads them, and nothing links a value to its companion.
        /// </summary>
        public int HeaderTextInherit { get; set; }
        public string HeaderLogoPicPath { get; set; }
        public int HeaderLogoPicPathInherit { get; set; }
        public string FooterText { get; set; }
        public int FooterTextInherit { get; set; }
        public string MarketingText { get; set; }
        public int MarketingTextInherit { get; set; }
        public string SignPicPath { get; set; }
        public int SignPicPathInherit { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
