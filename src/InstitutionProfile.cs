/*
 * Maps an institution's profile: registration details, address and contact data, admin contact,
 * court and coach counts, waiting and accepted flags, rate and map embed. The profile's key is
 * also its foreign key to User, so the profile shares its id with one user and each user has at
 * most one profile. Addresses and Tournaments are filled by the Address and Tournament
 * configurations, which key on Address.UserId and Tournament.TourPlaceId.
 */
using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_InstitutionProfile")]
    public class InstitutionProfile : BaseEntitySimple
    {
        /// <summary>
        /// Holds the owning user's id, because the configuration below makes this key the foreign
        /// key to User.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        public string KindOfInstitutions { get; set; }
        public string Name { get; set; }
        public string Alpha3 { get; set; }
        public string Owner { get; set; }
        public string KindNumber { get; set; }
        public string Number { get; set; }
        public string KindDate { get; set; }
        public DateTime? Date { get; set; }
        public string Address { get; set; }
        public string BriefAddress { get; set; }
        public string POBoxNo { get; set; }
        public string City { get; set; }
        public string Areaneighborhood { get; set; }
        public string Fax { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public bool IsWaiting { get; set; }
        public bool IsAccept { get; set; }
        public int NumberOfCourts { get; set; }
        public int NumberOfCoaches { get; set; }
        public string AdminName { get; set; }
        public string AdminMobile { get; set; }
        public string Adminemail { get; set; }
        public string Description { get; set; }
        public Guid? FileId { get; set; }
        public int Rate { get; set; }
        public string EmbedMap { get; set; }
        

        public ICollection<UserProfile> Players { get; set; }
        public ICollection<Address> Addresses { get; set; }
        
        public virtual User User { get; set; }
        public ICollection<Tournament> Tournaments { get; set; }
    }
    public class InstitutionProfileConfiguration : IEntityTypeConfiguration<InstitutionProfile>
    {
        public void Configure(EntityTypeBuilder<InstitutionProfile> builder)
        {
            // HasForeignKey<InstitutionProfile> makes this type the dependent in the one-to-one,
            // so the profile row points at the user and not the reverse.
            builder.HasOne(p => p.User).WithOne(c => c.InstitutionProfile).HasForeignKey<InstitutionProfile>(p => p.Id).IsRequired(false);
        }
    }
}
