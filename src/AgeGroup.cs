/*
 * Maps an age group, an optional child of a category, that tournaments and rankings refer to. The
 * Tournaments and Rankings collections are wired from the Tournament and Ranking configurations,
 * not here.
 */
using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace App.Entities
{
    [Table("AgeGroups")]
    public class AgeGroup : BaseEntity
    {
        public string AgeName { get; set; }
        public Guid? CategoryId { get; set; }



        public virtual Category Category { get; set; }
        public virtual ICollection<Tournament> Tournaments { get; set; }
        public virtual ICollection<Ranking> Rankings { get; set; }
    }

    public class AgeGroupConfiguration : IEntityTypeConfiguration<AgeGroup>
    {
        public void Configure(EntityTypeBuilder<AgeGroup> builder)
        {
            // CategoryId is a nullable Guid, so an age group may exist without a category; this
            // relationship fills Category.AgeGroups.
            builder.HasOne(p => p.Category).WithMany(c => c.AgeGroups).HasForeignKey(p => p.CategoryId).IsRequired(false);
        }
    }
}
