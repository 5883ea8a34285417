/*
 * Pairs a picture name and description with an int value.
 */
using System;

namespace FenneLia.ModelLocal
{
    class ComboImageItem
    {
        public string PicName { get; set; }
        public string Desc { get; set; }
        public int Value { get; set; }
        public int ImageIndex { get; set; }

        /// <summary>
        /// Convert.ToInt32 yields Value ("3" gives 3, null gives 0), and ImageIndex reuses it.
        /// </summary>
        public ComboImageItem(string name, string desc, object val)
        {
            PicName = name;
            Desc = desc;
            Value = Convert.ToInt32(val);
            ImageIndex = Value;
        }
    }
}
