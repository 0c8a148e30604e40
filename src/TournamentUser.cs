/*
 * Membership row in tbl_UserInTournament for a user's entry into a tournament. It carries a
 * category, a team key, the two flags Registery and IsRegister, and a nullable status.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_UserInTournament")]
    public class TournamentUser : BaseEntitySimple
    {
        [Key]
        public Guid Id { get; set; }

        public bool Registery { get; set; }

        public bool IsRegister { get; set; }

        public Guid UserId { get; set; }
        public Guid? CategoryId { get; set; }
        /// <summary>
        /// The property name differs from its column: code uses TournamentId while the table stores
        /// TourId.
        /// </summary>
        [Column("TourId")]
        public Guid? TournamentId { get; set; }
        public Guid? TeamId { get; set; }

        public string? Status { get; set; }

        public virtual Tournament Tournament { get; set; }
        public virtual User User { get; set; }
        public virtual TournamentUserInDrawCategory UserInDrawCategory { get; set; }
    }
}
