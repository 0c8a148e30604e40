/*
 * Pairs one order of play, one date and one court in tbl_OPDateCourt. Each scheduled play refers
 * to such a row through OPDateCourtPlayId and is listed in OPPlays.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_OPDateCourt")]
    public class TournamentOrderOfPlayDateCourt : BaseEntity
    {
        public Guid DateId { get; set; }
        public Guid CourtId { get; set; }
        public Guid OPId { get; set; }
        public virtual TournamentOrderOfPlay OrderOfPlay { get; set; }
        public virtual TournamentOrderOfPlayDate OPDates { get; set; }
        public virtual TournamentCourt Court { get; set; }
        public ICollection<TournamentOrderOfPlayPlay>? OPPlays { get; set; }
    }
}
