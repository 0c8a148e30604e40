/*
 * Maps the user-draw entry's four optional User links and its round link. Each User link goes to
 * its own User collection, so the four roles stay apart.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class TournamentUserDrawConfiguration : IEntityTypeConfiguration<TournamentUserDraw>
    {
        public void Configure(EntityTypeBuilder<TournamentUserDraw> builder)
        {

            // Each User navigation needs a distinct inverse collection. With four links to one
            // type, EF Core cannot match them by convention and rejects the model as ambiguous.
            builder.HasOne(p => p.PlayerOne)
                .WithMany(c => c.TournamentUserDrawsPlayerOne)
                .HasForeignKey(p => p.PlayerId)
                .IsRequired(false);

            builder.HasOne(p => p.PlayerTwo)
             .WithMany(c => c.TournamentUserDrawsPlayerTwo)
             .HasForeignKey(p => p.PlayerTwoId)
             .IsRequired(false);
            builder.HasOne(p => p.Friend)
             .WithMany(c => c.TournamentUserDrawsPlayerFriendOne)
             .HasForeignKey(p => p.FriendId)
             .IsRequired(false);
            builder.HasOne(p => p.FriendTwo)
             .WithMany(c => c.TournamentUserDrawsPlayerFriendTwo)
             .HasForeignKey(p => p.FriendTwoId)
             .IsRequired(false);

            // Round pairs with the round's TournamentUserDraws through RoundId.
            builder.HasOne(p => p.Round)
                .WithMany(c => c.TournamentUserDraws)
                .HasForeignKey(p => p.RoundId)
                .IsRequired(false);
        }
    }
}
