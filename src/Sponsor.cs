/*
 * Maps a sponsor with title, description, logo URL, link and a SponsorType from GlobalEnums; the
 * static using lets that nested enum be named without its container.
 */
using App.Common;
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using static App.Common.GlobalEnums;

namespace App.Entities
{
    [Table("tbl_Sponsor")]
    public class Sponsor : BaseEntity
    {

        public string Title { get; set; }

        public string Description { get; set; }

        public string LogoUrl { get; set; }

        public string Link { get; set; }

        public SponsorType SponsorType { get; set; }

    }

    public class SponsorConfiguration : IEntityTypeConfiguration<Sponsor>
    {
        public void Configure(EntityTypeBuilder<Sponsor> builder)
        {
        }
    }
}
