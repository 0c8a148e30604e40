/*
 * Adds no mapping. The date entity relies on its Table attribute and conventions, and its two
 * collections are configured from the dependent side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentOrderOfPlayDateConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlayDate>
    {
        public void Configure(EntityTypeBuilder<TournamentOrderOfPlayDate> builder)
        {

        }
    }
}
