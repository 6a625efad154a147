/*
 * Defines a SQLite-stored category row, keyed by Id, with an optional parent id and display
 * attributes.
 */
using SQLite;

namespace ReportingApp.Core.Models
{
    public class Category
    {
        [PrimaryKey]
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so a category can have no parent.
        /// </summary>
        public int? ParentId { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public string Icon { get; set; }
        public string Code { get; set; }

        public override string ToString()
        {
            return $"[Category: Id={Id}, ParentId={ParentId}, Name={Name}, Color={Color}, Icon={Icon}, Code={Code}]";
        }
    }
}
