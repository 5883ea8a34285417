/*
 * Edit-form contract with mode, record key, cancel flag, and a checksum to read and save, plus
 * FormEditMode.
 */
using System;

namespace FenneLia.Forms
{
    interface IEditForm
    {
        FormEditMode EditMode { get; set; }
        object IDRec { get; set; }
        Boolean Canceled { get; set; }

        String GetChecksum();

        void SaveChecksum();
    }

    public enum FormEditMode
    {
        Edit,
        New
    }
}
