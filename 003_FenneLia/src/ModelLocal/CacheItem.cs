/*
 * Holds an ID, Name and Reserved string in memory.
 */
namespace FenneLia.ModelLocal
{
    public class CacheItem
    {
        #region
        public int ID { get; set; }
        public string Name { get; set; }
        public string Reserved { get; set; }
        #endregion
        /// <summary>
        /// Name starts empty rather than null, while Reserved stays null.
        /// </summary>
        public CacheItem()
        {
            Name = "";
        }

        /// <summary>
        /// Runs the default constructor first, so a null name still replaces the empty Name.
        /// </summary>
        public CacheItem(int id, string name, string reserved):this()
        {
            ID = id;
            Name = name;
            Reserved = reserved;
        }


    }
}
