/*
 * Named category in tbl_CategoryUserInDraw that lists the tournament users whose CategoryId points
 * at it.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_CategoryUserInDraw")]
    public class TournamentUserInDrawCategory : BaseEntity
    {
        public string Name { get; set; }

        public ICollection<TournamentUser> tournamentUsers { get; set; }
    }
}
