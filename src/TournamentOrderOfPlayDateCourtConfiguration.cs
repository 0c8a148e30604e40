/*
 * Wires the date-court row to its three principals: order of play, date and court. Each is an
 * optional reference with an explicit key and inverse collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentOrderOfPlayDateCourtConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlayDateCourt>
    {
        public void Configure(EntityTypeBuilder<TournamentOrderOfPlayDateCourt> builder)
        {
            builder.HasOne(p => p.OrderOfPlay)
                .WithMany(c => c.OPDateCourt)
                .HasForeignKey(p => p.OPId)
                .IsRequired(false);

            // Neither OPDates plus Id nor the date type's name plus Id gives DateId, so convention
            // would not find this key and it must be named here.
            builder.HasOne(p => p.OPDates)
                .WithMany(c => c.OrderOfPlayDateCourts)
                .HasForeignKey(p => p.DateId)
                .IsRequired(false);

            builder.HasOne(p => p.Court)
              .WithMany(c => c.OPDateCourts)
              .HasForeignKey(p => p.CourtId)
              .IsRequired(false);
        }
    }
}
