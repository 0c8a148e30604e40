/*
 * Maps an uploaded file record with a thumbnail, kind, extension, status, soft-delete flag and
 * created and modified timestamps, optionally owned by a user. Its configuration wires only the
 * user link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace App.Entities
{
    [Table("tbl_Images")]
    public class Image : BaseEntitySimple
    {
        [Key]
        public Guid Id { get; set; }
        public Guid? UserId { get; set; }

        public string FileUrl { get; set; }
        
        /// <summary>
        /// The property name differs from the stored column, so the attribute maps it to
        /// Image_Thumb.
        /// </summary>
        [Column("Image_Thumb")]
        public string ImageThumb { get; set; }
        
        public string KindOfImage { get; set; }

        public string FileExtension { get; set; }

        public ImageStatus? ImageStatus { get; set; }
        public bool IsDelete { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }



        public virtual News News { get; set; }
        public virtual User User { get; set; }
    }
    public class ImageConfiguration : IEntityTypeConfiguration<Image>
    {
        public void Configure(EntityTypeBuilder<Image> builder)
        {
            // UserId is nullable, so images without an owner are allowed; this relationship fills
            // User.Images.
            builder.HasOne(p => p.User).WithMany(c => c.Images).HasForeignKey(p => p.UserId).IsRequired(false);
        }
    }
}
