/*
 * Named group of a set size within a draw, stored in tbl_SequenceGroup. The ForeignKey attribute
 * binds TourDraw to TourDrawId because their names differ.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_SequenceGroup")]
    public class TournamentSequenceGroup : BaseEntity
    {
        public Guid TourDrawId { get; set; }
        public string GroupName { get; set; }
        public int Size { get; set; }
        [ForeignKey("TourDrawId")]
        public virtual TournamentDraw TourDraw { get; set; }
    }
}
