/*
 * Wraps an ID and Name for a DevExpress ComboBoxEdit.
 */
using System;
using DevExpress.XtraEditors;

namespace FenneLia.ModelLocal
{
    class ComboItem<T>
    {
        public T ID { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The combo shows Name as the item text.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Selects the first item whose ID equals val; IDs 5, 7, 9 with val 7 give index 1. No
        /// match leaves the selection unchanged.
        /// </summary>
        public static void SetCombo(ComboBoxEdit cmb, T val)
        {
            int idx = 0;
            foreach (ComboItem<T> item in cmb.Properties.Items)
            {
                if (item.ID.Equals(val))
                {
                    cmb.SelectedIndex = idx;
                    return;
                }
                idx++;
            }
        }
    }
}
