/*
 * Pairs file extensions with MIME type names and provides helpers over a fixed list. GetMimeTypes
 * builds that list, AllowedExtensionsInfo joins its extensions into one display string, and
 * CompareMimeTypes compares two extension or type strings loosely.
 */
using System;
using System.Collections.Generic;

namespace FenneLia.ModelLocal
{
    internal class MIMEItem
    {
        public string Ext { get; set; }
        public string MIMETypeName { get; set; }

        public MIMEItem(string ext, string typeName)
        {
            this.Ext = ext;
            this.MIMETypeName = typeName;
        }

        /// <summary>
        /// Strips surrounding spaces and every dot and ignores case, so ".PDF " and "pdf" match; a
        /// null argument throws when Trim is called.
        /// </summary>
        public static bool CompareMimeTypes(string mimeType1, string mimeType2)
        {
            string m1 = mimeType1.Trim().Replace(".", "").ToUpper();
            string m2 = mimeType2.Trim().Replace(".", "").ToUpper();
            return m1 == m2;
        }

        public static string AllowedExtensionsInfo()
        {
            string extInfo = "";
            // Appends a comma after every entry in list order, one per entry; TrimEnd then removes
            // the final comma, giving "pdf,csv,png,...".
            MIMEItem.GetMimeTypes().ForEach(x => { extInfo += x.Ext + ","; });
            return extInfo.TrimEnd(",".ToCharArray());
        }

        public static List<MIMEItem> GetMimeTypes()
        {
            // Builds a new list on each call, so a caller can change the returned list without
            // affecting later calls.
            return new List<MIMEItem>() {
                new MIMEItem("pdf",  "application/pdf"),
                new MIMEItem("csv", "text/csv"),
                new MIMEItem("png","image/png"),
                new MIMEItem("jpeg", "image/jpeg"),
                new MIMEItem("jpg","image/jpeg"),
                new MIMEItem("pdf", "application/pdf" ),
                new MIMEItem("xls","application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"),
                new MIMEItem("xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"),
                new MIMEItem("ods", "application/vnd.oasis.opendocument.spreadsheet")
            };
        }
    }
}
