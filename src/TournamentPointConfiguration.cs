/*
 * Links each point record to an optional round through RoundId and lists it under the round's
 * TournamentPoints. The Player link is left to convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentPointConfiguration : IEntityTypeConfiguration<TournamentPoint>
    {
        public void Configure(EntityTypeBuilder<TournamentPoint> builder)
        {
            builder.HasOne(p => p.TournamentRound)
                 .WithMany(c => c.TournamentPoints)
                 .HasForeignKey(p => p.RoundId)
                 .IsRequired(false);
        }
    }
}
