/*
 * Maps a named grade that tournaments point to.
 */
using App.Entities.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_Grade")]
    public class Grade : BaseEntity
    {
        public string GradeName { get; set; }

        public virtual ICollection<Tournament> Tournaments { get; set; }

    }
    public class GradeConfiguration : IEntityTypeConfiguration<Grade>
    {
        /// <summary>
        /// Empty because the Tournament configuration wires the Tournaments collection through
        /// Tournament.GradeId.
        /// </summary>
        public void Configure(EntityTypeBuilder<Grade> builder)
        {
        }
    }

}
