/*
 * Defines a scheduled play in tbl_OPPlay together with its EF Core configuration. A play sits
 * under one date-court row and carries a heading and a time span. It may also point to a user-draw
 * entry, a sequence group and two players. The configuration ties the date-court, user-draw and
 * player links to their inverse collections.
 */
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_OPPlay")]
    public class TournamentOrderOfPlayPlay : BaseEntity
    {
        public Guid? UserDrawId { get; set; }
        public Guid OPDateCourtPlayId { get; set; }
        public string Heading { get; set; }
        /// <summary>
        /// Holds only a time span; the calendar day is reached through DateCourt and its OPDates.
        /// </summary>
        public TimeSpan Time { get; set; }
        public Guid? SequenceGroupId { get; set; }
        public Guid? Player1Id { get; set; }
        public Guid? Player2Id { get; set; }
        public virtual TournamentOrderOfPlayDateCourt DateCourt { get; set; }
        public virtual TournamentUserDraw UserDraw { get; set; }
        public virtual TournamentSequenceGroup SequenceGroup { get; set; }
        public virtual User Player1 { get; set; }
        public virtual User Player2 { get; set; }

    }

    /// <summary>
    /// SequenceGroup is not configured here. EF Core finds its key by convention, since
    /// SequenceGroupId is the navigation name plus Id.
    /// </summary>
    public class TournamentOrderOfPlayPlayConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlayPlay>
    {
        public void Configure(EntityTypeBuilder<TournamentOrderOfPlayPlay> builder)
        {

            // The key is OPDateCourtPlayId rather than DateCourtId, so convention would miss it
            // and it is named explicitly.
            builder.HasOne(p => p.DateCourt)
            .WithMany(c => c.OPPlays)
            .HasForeignKey(p => p.OPDateCourtPlayId)
            .IsRequired(false);

            builder.HasOne(p => p.UserDraw)
            .WithMany(c => c.OPPlays)
            .HasForeignKey(p => p.UserDrawId)
            .IsRequired(false);

            // Player1 and Player2 both target User, so each is tied explicitly to its own User
            // collection, OOPPlayer1 or OOPPlayer2. Left to convention, EF Core could not tell the
            // two apart.
            builder.HasOne(p => p.Player1)
           .WithMany(c => c.OOPPlayer1)
           .HasForeignKey(p => p.Player1Id)
           .IsRequired(false);

            builder.HasOne(p => p.Player2)
           .WithMany(c => c.OOPPlayer2)
           .HasForeignKey(p => p.Player2Id)
           .IsRequired(false);
        }
    }
}
