/*
 * Describes one numbered period by its start and end dates. The constructor builds Name from both
 * dates in the current culture's short date format, joined by a hyphen.
 */
using System;

namespace FenneLia.ModelLocal
{
    internal class PdvPerItem
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public DateTime DatPoc { get; set; }

        public DateTime DatZav { get; set; }

        public int PER { get; set; }


        public PdvPerItem(int id, DateTime poc, DateTime zav, int per)
        {
            this.ID = id;
            this.DatPoc = poc;
            this.DatZav = zav;
            this.PER = per;
            // Name is computed once here and does not follow later changes to DatPoc or DatZav.
            this.Name = string.Format("{0:d}-{1:d}", this.DatPoc, this.DatZav);
        }


    }
}
