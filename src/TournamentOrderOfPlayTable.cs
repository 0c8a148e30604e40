/*
 * Row entity in tbl_OPTable tied to an order-of-play date. It holds a row index, a validity flag
 * and a collection of courts.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{

    [Table("tbl_OPTable")]
    public class TournamentOrderOfPlayTable : BaseEntity
    {
        public int RowIndex { get; set; }
        public bool IsValid { get; set; }
        public Guid? DateId { get; set; }
        public virtual TournamentOrderOfPlayDate OPDate { get; set; }
        public virtual ICollection<TournamentCourt> Courts { get; set; }
    }
}
