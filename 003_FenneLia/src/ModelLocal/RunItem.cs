/*
 * Describes one runnable entry: id, group, code, name and description, the MenuItem it refers to,
 * whether it is an App, Report or Empty item, a sort position, and a tree flag.
 */
using FenneLia.ModelLocal;
using FenneLia.Model;

namespace FenneLia.ModelLocal
{
	internal class RunItem
	{
        public enum ItemType
        {
            App,
            Report,
            Empty
        };

        public int ID { get; set; }
        public string Grupa { get; set; }     
        public string Code { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        
        public MenuItem MenuItem { get; set; }
        public ItemType RunItemType { get; set; }
        public int SortOrder { get; set; }
        public bool OnTree { get; set; }



	}
}
