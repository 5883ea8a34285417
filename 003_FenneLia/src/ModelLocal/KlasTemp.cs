/*
 * Carries one row of a classification tree joined with an item: a node id with an optional parent
 * id, the node and item names, and Path, Level and IsTerminal. Those last three are not set by
 * either constructor and must be assigned by the caller.
 */
namespace FenneLia.ModelLocal
{
    // Class for temp data of tree query
    internal class KlasTemp
    {
        public int ID { get; set; }
        public int? IDParent { get; set; }
        public string NazivKlas { get; set; }
        public int IDRoba { get; set; }
        public string NazivRoba { get; set; }
        public string Path { get; set; }
        public int Level { get; set; }
        public int IsTerminal { get; set; }


        public KlasTemp() { }

        /// <summary>
        /// Sets only the identity and name fields; Path stays null and Level and IsTerminal stay 0
        /// until assigned.
        /// </summary>
        public KlasTemp(int id, int? idParent, string naziv, int idRoba, string nazivRobe)
        {
            this.ID = id;
            this.IDParent = idParent;
            this.NazivKlas = naziv;
            this.IDRoba = idRoba;
            this.NazivRoba = nazivRobe;
        }


    }

    
}
