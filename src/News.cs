/*
 * Maps a news article with title, subject, summary and body, an English flag, flags for the jobs
 * and news pages, an optional image and its categories.
 */
using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("News")]
    public class News : BaseEntity
    {

        public string Title { get; set; }

        public string Subject { get; set; }

        public string Text { get; set; }

        public string Summary { get; set; }



        public Guid? FileId { get; set; }

        public bool IsEnglish { get; set; }

        public bool IsShowJobsPage { get; set; }

        public bool IsShowNewsPage { get; set; }

        public virtual ICollection<NewsCategory> NewsCategories { get; set; }


        /// <summary>
        /// FileId is nullable, so the attribute gives an optional image link; NewsConfiguration
        /// adds nothing to it.
        /// </summary>
        [ForeignKey("FileId")]
        public virtual Image Image { get; set; }

    }


    public class NewsConfiguration : IEntityTypeConfiguration<News>
    {
        public void Configure(EntityTypeBuilder<News> builder)
        {
        }
    }
}
