/*
 * Maps the four optional links of an order-of-play cell (two players, a court and a round). Each
 * link gets its own key property and its own inverse collection on the principal entity.
 */
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
  public class TournamentOrderOfPlayCellConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlayCell>
    {

        public void Configure(EntityTypeBuilder<TournamentOrderOfPlayCell> builder)
        {


            // Both player links target User. With two links to the same type, EF Core cannot pair
            // them with User's two cell collections by convention, so each is tied to its own
            // collection and key.
            builder.HasOne(p => p.Player_One)
             .WithMany(c => c.TournamentOrderOfPlayPlayerOne)
             .HasForeignKey(p => p.Playerone)
             .IsRequired(false);

            builder.HasOne(p => p.Player_Two)
             .WithMany(c => c.TournamentOrderOfPlayPlayerTwo)
             .HasForeignKey(p => p.Playertwo)
             .IsRequired(false);

            builder.HasOne(p => p.Court)
             .WithMany(c => c.OPCell)
             .HasForeignKey(p => p.CourtId)
             .IsRequired(false);

            builder.HasOne(p => p.Round)
             .WithMany(c => c.OPCells)
             .HasForeignKey(p => p.RoundId)
             .IsRequired(false);

        }
    }
}
