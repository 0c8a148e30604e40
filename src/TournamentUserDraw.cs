/*
 * Entry in a draw round, stored in tbl_UserDraw, with up to four optional users: two players and
 * two friends. It also carries bye and qualifier flags, two team keys, a row number and a score
 * link.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_UserDraw")]
    public class TournamentUserDraw : BaseEntitySimple
    {
        [Key]
        public Guid Id { get; set; }
        public bool IsDelete { get; set; }

        public Guid? PlayerId { get; set; }

        public Guid? FriendId { get; set; }
        public Guid? PlayerTwoId { get; set; }
        public Guid? FriendTwoId { get; set; }
        public Guid? RoundId { get; set; }
        /// <summary>
        /// A plain int; nothing in the entity limits its range.
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// Key of the score; the link is mapped in TournamentDrawScoreConfiguration.
        /// </summary>
        public Guid? ScoreId { get; set; }


        /// <summary>
        /// Bye flags exist for all four user slots, but qualifier flags exist only for the two
        /// players.
        /// </summary>
        public bool IsByePlayerOne { get; set; }
        public bool IsByePlayerTwo { get; set; }
        public bool IsByeFriendOne { get; set; }
        public bool IsByeFriendTwo { get; set; }
        public bool IsQualifierPlayerOne { get; set; }
        public bool IsQualifierPlayerTwo { get; set; }
        public Guid? TeamOneId { get; set; }
        public Guid? TeamTwoId { get; set; }

        /// <summary>
        /// PlayerOne is paired with PlayerId in TournamentUserDrawConfiguration rather than by
        /// convention. The names differ, and three other navigations here also target User.
        /// </summary>
        public virtual User PlayerOne { get; set; }

        public virtual User? Friend { get; set; }
        public virtual User? PlayerTwo { get; set; }
        public virtual User? FriendTwo { get; set; }
        public virtual TournamentRound? Round { get; set; }
        public virtual TournamentDrawScore? TournamentDrawScore { get; set; }
        public ICollection<TournamentOrderOfPlayPlay>? OPPlays { get; set; }

    }
}
