/*
 * Maps a tournament membership row to its tournament, user and draw category. Each is an optional
 * link with the inverse collection on its principal.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class UserInTournamentConfiguration : IEntityTypeConfiguration<TournamentUser>
    {

        public void Configure(EntityTypeBuilder<TournamentUser> builder)
        {

            // TournamentId is the property named here; the TourId column name comes from the
            // Column attribute on the entity.
            builder.HasOne(p => p.Tournament)
                .WithMany(c => c.UserInTournament)
                .HasForeignKey(p => p.TournamentId)
                .IsRequired(false);

            builder.HasOne(p => p.User)
                .WithMany(c => c.UserInTournament)
                .HasForeignKey(p => p.UserId)
                .IsRequired(false);

            // CategoryId matches neither the UserInDrawCategory navigation nor the category type
            // name, so the key is named explicitly.
            builder.HasOne(p => p.UserInDrawCategory)
                .WithMany(c => c.tournamentUsers)
                .HasForeignKey(p => p.CategoryId)
                .IsRequired(false);
        }
    }
}
