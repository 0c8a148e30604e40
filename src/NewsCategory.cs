/*
 * Maps a named news category; its News collection mirrors News.NewsCategories, and the
 * configuration adds no further mapping.
 */
using System.Collections.Generic;

namespace App.Entities
{
    using System.ComponentModel.DataAnnotations.Schema;
    using App.Entities.Common;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    [Table("NewsCategories")]
    public class NewsCategory : BaseEntity
    {

        public string Name { get; set; }
        public virtual ICollection<News> News { get; set; }
    }
    public class NewsCategoryConfiguration : IEntityTypeConfiguration<NewsCategory>
    {
        public void Configure(EntityTypeBuilder<NewsCategory> builder)
        {
        }
    }
}
