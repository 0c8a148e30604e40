/*
 * Maps a named category holding a collection of age groups.
 */
using App.Entities.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("Categories")]
    public class Category : BaseEntity
    {
        public string CategoryName { get; set; }

        public virtual ICollection<AgeGroup> AgeGroups { get; set; }
    }

    public class CategoryConfiguration : IEntityTypeConfiguration<Category>
    {

        /// <summary>
        /// Left empty because the AgeGroup configuration already defines the relationship behind
        /// AgeGroups from the dependent side.
        /// </summary>
        public void Configure(EntityTypeBuilder<Category> builder)
        {
            
        }

    }
}
