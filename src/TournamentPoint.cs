/*
 * Point record for one player in tbl_Points. It holds total, main and change point counts, an
 * optional date, draw, round and order, two timestamps and a delete flag.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_Points")]
    public class TournamentPoint : BaseEntitySimple
    {
        /// <summary>
        /// A property named Id is taken as the primary key by EF Core convention.
        /// </summary>
        public Guid Id { get; set; }
        public Guid PlayerId { get; set; }
        public int Points { get; set; }
        public int MainPoints { get; set; }
        public int ChangePoints { get; set; }
        public DateTime? Date { get; set; }
        public Guid? DrawId { get; set; }
        public Guid? RoundId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? Order { get; set; }
        public bool IsDelete { get; set; }
        /// <summary>
        /// Player has no configured inverse; EF Core matches its key, PlayerId, by convention.
        /// </summary>
        public virtual User Player { get; set; }

        public virtual TournamentRound TournamentRound { get; set; }


    }
}
