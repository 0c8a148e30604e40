/*
 * Maps a draw within a tournament: name, kind, size, soft-delete flag and rounds. The tournament
 * link is stored in TourId and configured to fill Tournament.TournamentDraws.
 */
using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_TourDraw")]
    public class TournamentDraw : BaseEntitySimple
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Nullable, so a filter on it must handle three states: true, false and null.
        /// </summary>
        public bool? IsDelete { get; set; }

        /// <summary>
        /// Stored in the column DrawName.
        /// </summary>
        [Column("DrawName")]
        public string Name { get; set; }

        public string Kind { get; set; }

        public int DrawSize { get; set; }

        [Column("TourId")]
        public Guid? TournamentId { get; set; }

        public virtual Tournament Tournament { get; set; }

        public virtual ICollection<TournamentRound> TournamentRounds { get; set; }

    }
    public class TournamentDrawConfiguration : IEntityTypeConfiguration<TournamentDraw>
    {
        public void Configure(EntityTypeBuilder<TournamentDraw> builder)
        {
            builder.HasOne(p => p.Tournament).WithMany(c => c.TournamentDraws).HasForeignKey(p => p.TournamentId).IsRequired(false);
        }
    }
}
