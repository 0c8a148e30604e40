/*
 * Maps a player's ranking within an age group: rank, movement, points, a road-to flag, a
 * soft-delete flag and the date recorded. Player links to User through PlayerId and AgeGroup
 * through AgeGroupId, both set up in the configuration.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_Ranking")]
    public class Ranking : BaseEntitySimple
    {
        [Key]
        public Guid? Id { get; set; }
        public Guid PlayerId { get; set; }
        public Guid AgeGroupId { get; set; }
        public int Move { get; set; }
        public int Rank { get; set; }
        public bool IsRoadToMilalix { get; set; }
        public bool IsDelete { get; set; }
        public int Point { get; set; }
        /// <summary>
        /// Defaults to local time at construction, so a new ranking carries a date even when none
        /// is assigned.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;

        [ForeignKey("PlayerId")]
        public virtual User Player { get; set; }
        public virtual AgeGroup AgeGroup { get; set; }
    }

    public class RankingConfiguration : IEntityTypeConfiguration<Ranking>
    {
        public void Configure(EntityTypeBuilder<Ranking> builder)
        {
            // The [ForeignKey] attribute on Player names the same column; here it is also paired
            // with User.Rankings.
            builder.HasOne(p => p.Player).WithMany(c => c.Rankings).HasForeignKey(p => p.PlayerId).IsRequired(false);
            builder.HasOne(p => p.AgeGroup).WithMany(c => c.Rankings).HasForeignKey(p => p.AgeGroupId).IsRequired(false);
        }
    }
}
