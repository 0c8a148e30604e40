/*
 * Attaches each round to an optional draw through DrawId and lists it in the draw's
 * TournamentRounds. CreatorId has no navigation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentRoundConfiguration : IEntityTypeConfiguration<TournamentRound>
    {
        public void Configure(EntityTypeBuilder<TournamentRound> builder)
        {
            builder.HasOne(p => p.TournamentDraw)
                .WithMany(c => c.TournamentRounds)
                .HasForeignKey(p => p.DrawId)
                .IsRequired(false);
        }
    }
}
