/*
 * Adds nothing; the category-user link is configured from the user side in
 * UserInTournamentConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentUserInDrawCategoryConfiguration : IEntityTypeConfiguration<TournamentUserInDrawCategory>
    {
        public void Configure(EntityTypeBuilder<TournamentUserInDrawCategory> builder)
        {

        }
    }
}
