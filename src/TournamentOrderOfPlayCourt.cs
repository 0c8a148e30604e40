/*
 * Join row in tbl_OPCourt that links one order of play to one court through their keys.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_OPCourt")]
    public class TournamentOrderOfPlayCourt : BaseEntity
    {
        public Guid OPId { get; set; }
        public Guid CourtId { get; set; }
        public TournamentOrderOfPlay OrderOfPlay { get; set; }
        public TournamentCourt Court { get; set; }
    }
}
