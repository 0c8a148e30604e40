/*
 * Configures both ends of the order-of-play and court join. Each row reaches its order of play
 * through OPId and its court through CourtId, and it is listed in the OPCourts collection of each.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentOrderOfPlayCourtConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlayCourt>
    {
        public void Configure(EntityTypeBuilder<TournamentOrderOfPlayCourt> builder)
        {
            builder.HasOne(p => p.OrderOfPlay)
                .WithMany(c => c.OPCourts)
                .HasForeignKey(p => p.OPId)
                .IsRequired(false);

            builder.HasOne(p => p.Court)
               .WithMany(c => c.OPCourts)
               .HasForeignKey(p => p.CourtId)
               .IsRequired(false);

        }
    }
}
