/*
 * Holds one error as a description plus the name of the field it refers to; the parameterless
 * constructor leaves both null.
 */
namespace BankovniIzvadak.Model
{
    class Error
    {
        public string Description { get; set; }
        public string Field { get; set; }
        public Error() { }
        public Error(string description, string field)
        {
            Description = description;
            Field = field;
        }
    }
}
