/*
 * Links each table row to an optional order-of-play date through DateId and lists it in the date's
 * OrderOfPlayTables. DateId does not match OPDate by convention, so the key is given here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentOrderOfPlayTableConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlayTable>
    {
        public void Configure(EntityTypeBuilder<TournamentOrderOfPlayTable> builder)
        {
            builder.HasOne(p => p.OPDate)
                .WithMany(c => c.OrderOfPlayTables)
                .HasForeignKey(p => p.DateId)
                .IsRequired(false);
        }
    }
}
