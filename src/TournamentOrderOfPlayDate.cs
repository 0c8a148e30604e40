/*
 * An order-of-play day in tbl_OPDates. Table rows and date-court rows hang off it, and those links
 * are set up in their own configurations.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_OPDates")]
    public class TournamentOrderOfPlayDate : BaseEntity
    {
        public DateTime Date { get; set; }
        public Guid? TourId { get; set; }
        public virtual ICollection<TournamentOrderOfPlayTable>? OrderOfPlayTables { get; set; }
        public virtual ICollection<TournamentOrderOfPlayDateCourt>? OrderOfPlayDateCourts { get; set; }
    }
}
