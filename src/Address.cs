/*
 * Maps an address (title, text, phone, map embed and optional type) and links it to an institution
 * profile. The UserId column is the foreign key, and it points at InstitutionProfile.Id, which is
 * itself the owning user's id.
 */
using System;
using App.Entities.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_Address")]
    public class Address:BaseEntity
    {


        public Guid UserId { get; set; }
        public string Title { get; set; }
        public string AddressText { get; set; }
        public string Phone { get; set; }
        public string MapFrame { get; set; }
        public AddressType? AddressType { get; set; }

        public virtual InstitutionProfile InstitutionProfile { get; set; }

    }

    public class AddressConfiguration : IEntityTypeConfiguration<Address>
    {
        public void Configure(EntityTypeBuilder<Address> builder)
        {
            // Pairs with InstitutionProfile.Addresses, so both navigations describe one
            // relationship rather than two separate ones.
            builder.HasOne(p => p.InstitutionProfile).WithMany(c => c.Addresses).HasForeignKey(p => p.UserId).IsRequired(false);
        }
    }
}
