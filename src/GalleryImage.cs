/*
 * Maps an image file, with a title and URL, that may belong to a gallery.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_GalleryImages")]
    public class GalleryImage : BaseEntity
    {

        public string Title { get; set; }

        public string FileUrl { get; set; }

        public Guid? GalleryId { get; set; }

        public virtual Gallery Gallery { get; set; }
    }
    public class GalleryImageConfiguration : IEntityTypeConfiguration<GalleryImage>
    {
        public void Configure(EntityTypeBuilder<GalleryImage> builder)
        {
            // GalleryId is nullable and the relationship is optional, so an image can exist with
            // no gallery; this mapping is what fills Gallery.GalleryImages.
            builder.HasOne(d => d.Gallery).WithMany(p => p.GalleryImages).HasForeignKey(d => d.GalleryId).IsRequired(false);
        }
    }
}
