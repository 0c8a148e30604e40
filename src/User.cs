/*
 * Account entity in tbl_Users keyed by UserId. It holds a login name, a password, delete, active
 * and admin-deactivation flags, and a registration date. Many of its collections are inverse ends
 * of links set up in other configurations: four draw roles, two order-of-play cell roles, two play
 * roles, role memberships and tournament memberships.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_Users")]
    public class User : BaseEntitySimple
    {
        /// <summary>
        /// UserId is the primary key. The player and friend keys in the draw, play and
        /// order-of-play cell configurations refer to it.
        /// </summary>
        [Key]
        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsDelete { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeactivateByAdmin { get; set; }
        public DateTime RegisteredDate { get; set; }
        public ICollection<Image> Images { get; set; }
        public virtual UserProfile? UserProfile { get; set; }
        public ICollection<TournamentUser> UserInTournament { get; set; }
        public ICollection<Ranking>? Rankings { get; set; }
        public virtual InstitutionProfile InstitutionProfile { get; set; }
        /// <summary>
        /// Four separate collections mirror the four user slots of a draw entry, so entries for
        /// each role can be reached independently.
        /// </summary>
        public ICollection<TournamentUserDraw>? TournamentUserDrawsPlayerOne { get; set; }
        public ICollection<TournamentUserDraw>? TournamentUserDrawsPlayerTwo { get; set; }
        public ICollection<TournamentUserDraw>? TournamentUserDrawsPlayerFriendOne { get; set; }
        public ICollection<TournamentUserDraw>? TournamentUserDrawsPlayerFriendTwo { get; set; }
        /// <summary>
        /// These two pairs are distinct: the first belongs to order-of-play cells, while OOPPlayer1
        /// and OOPPlayer2 belong to scheduled plays.
        /// </summary>
        public ICollection<TournamentOrderOfPlayCell>? TournamentOrderOfPlayPlayerOne { get; set; }
        public ICollection<TournamentOrderOfPlayCell>? TournamentOrderOfPlayPlayerTwo { get; set; }

        public ICollection<TournamentOrderOfPlayPlay>? OOPPlayer1 { get; set; }
        public ICollection<TournamentOrderOfPlayPlay>? OOPPlayer2 { get; set; }

        public virtual ICollection<UserInRole>? UserInRoles { get; set; }
        public virtual ICollection<UsersStatuses>? UsersStatuses { get; set; }

    }
}
