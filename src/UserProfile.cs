/*
 * Maps a user's profile to tbl_Profile with EF Core, holding personal, identity, tennis and
 * brand-preference fields plus links to its user, an optional coach profile, a country and an
 * institution. Attributes set the table, the key and the coach link, while
 * UserProfileConfiguration adds the country and institution relationships through the fluent API.
 */
using App.Entities.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using App.Entities;


namespace App.Entities
{
    [Table("tbl_Profile")]
    public class UserProfile : BaseEntitySimple
    {
        /// <summary>
        /// Id is the primary key by EF Core naming convention and also the foreign key to User, so
        /// a profile shares its user's key and one user can have at most one profile;
        /// BaseEntitySimple declares no Id of its own.
        /// </summary>
        [ForeignKey("User")]
        public Guid Id { get; set; }

  
       

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }

        public string Nation { get; set; }
        public string PassportNumber { get; set; }
        public string POBOX { get; set; }
        public string Club { get; set; }
        public string Coach { get; set; }
        public Guid? CoachId { get; set; }
        public string City { get; set; }
        public string Education { get; set; }
        public int Gender { get; set; }
        public string Certificate { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Phone { get; set; }
        public string KindOfIdentity { get; set; }
        public bool IsAccept { get; set; }

        public bool IsWaiting { get; set; }

        public bool IsActiveLink { get; set; }
        public bool? IsResident { get; set; }
        public Guid? FileId { get; set; }
        public Guid? InstitutionId { get; set; }
        public int? CountryId { get; set; }
        public  string Backhand  { get; set; }
        public  string PreferredSurface  { get; set; }
        public  string Plays  { get; set; }
        public  string TennisStartAge  { get; set; }
        public  string PreferredRacquetBrand  { get; set; }
        public  string PreferredApparelBrand  { get; set; }
        public  string PreferredBallBrand  { get; set; }
        public  string PreferredShoesBrand  { get; set; }

        public  string PreferredBagBrand  { get; set; }
        /// <summary>
        /// Self-reference: CoachId holds another profile's Id, and a null CoachId leaves
        /// CoachProfile empty; the Coach string above is not tied to this link.
        /// </summary>
        [ForeignKey("CoachId")]
        public virtual UserProfile CoachProfile { get; set; }
        public virtual User User { get; set; }
        public virtual Country Country { get; set; }
        public virtual InstitutionProfile InstitutionProfile { get; set; }




    }
    public class UserProfileConfiguration : IEntityTypeConfiguration<UserProfile>
    {

        public void Configure(EntityTypeBuilder<UserProfile> builder)
        {
            // Both links are optional, so CountryId and InstitutionId may be null; a profile shows
            // up in its country's UserProfile collection and its institution's Players collection.
            builder.HasOne(p => p.Country).WithMany(c => c.UserProfile).HasForeignKey(p => p.CountryId).IsRequired(false);
            builder.HasOne(p => p.InstitutionProfile).WithMany(c => c.Players).HasForeignKey(p => p.InstitutionId).IsRequired(false);

        }
    }
}
