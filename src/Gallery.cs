using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    /// <summary>
    /// A titled set of images; TournamentId is a plain nullable column with no navigation
    /// configured.
    /// </summary>
    [Table("tbl_Gallerys")]
    public class Gallery : BaseEntity
    {

        public string Title { get; set; }

        /// <summary>
        /// No relationship is mapped for this id, so the database gets no foreign key to the
        /// tournament table from it.
        /// </summary>
        public Guid? TournamentId { get; set; }

        public virtual ICollection<GalleryImage> GalleryImages { get; set; }

    }


    public class GalleryConfiguration : IEntityTypeConfiguration<Gallery>
    {
        public void Configure(EntityTypeBuilder<Gallery> builder)
        {
        }
    }
}
