/*
 * Round of a draw in tbl_Rounds. Name and Index are stored in the RoundName and RoundIndex
 * columns. User-draw entries, order-of-play cells and points each point back to a round through
 * RoundId.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_Rounds")]
    public class TournamentRound : BaseEntity
    {
        [Column("RoundName")]
        public string Name { get; set; }
        [Column("RoundIndex")]
        public int Index { get; set; }
        public Guid? DrawId { get; set; }
        public Guid? CreatorId { get; set; }
        public virtual TournamentDraw TournamentDraw { get; set; }
        public virtual ICollection<TournamentUserDraw> TournamentUserDraws { get; set; }
        public virtual ICollection<TournamentOrderOfPlayCell> OPCells { get; set; }
        public virtual ICollection<TournamentPoint> TournamentPoints { get; set; }
    }
}
