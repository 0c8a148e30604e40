/*
 * Empty; the sequence group's draw link comes from the ForeignKey attribute on the entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentSequenceGroupConfiguration : IEntityTypeConfiguration<TournamentSequenceGroup>
    {
        public void Configure(EntityTypeBuilder<TournamentSequenceGroup> builder)
        {

        }
    }
}
