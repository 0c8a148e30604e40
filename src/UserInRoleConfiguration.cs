/*
 * Sets the composite key and the user and role links of a user-role row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    public class UserInRoleConfiguration : IEntityTypeConfiguration<UserInRole>

    {

        public void Configure(EntityTypeBuilder<UserInRole> builder)
        {
            // Keying on UserId and RoleId together means a user holds a given role at most once;
            // inserting the same pair again fails as a duplicate key.
            builder.HasKey(x => new { x.UserId, x.RoleId });
            builder.HasOne(p => p.User)
               .WithMany(c => c.UserInRoles)
               .HasForeignKey(p => p.UserId)
               .IsRequired(false);

            builder.HasOne(p => p.Role)
                .WithMany(c => c.UserInRoles)
                .HasForeignKey(p => p.RoleId)
                .IsRequired(false);
        }
    }
}
