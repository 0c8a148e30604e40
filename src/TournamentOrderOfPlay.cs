/*
 * Maps a tournament's order of play, grouping its per-court and per-date court entries.
 */
using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_OrderOfPlay")]
    public class TournamentOrderOfPlay : BaseEntity
    {
        /// <summary>
        /// Non-nullable, and EF Core's naming convention pairs it with the Tournament navigation
        /// because the configuration is empty.
        /// </summary>
        public Guid TournamentId { get; set; }
        public virtual Tournament Tournament { get; set; }
        public ICollection<TournamentOrderOfPlayCourt> OPCourts { get; set; }
        public ICollection<TournamentOrderOfPlayDateCourt> OPDateCourt { get; set; }
    }
    public class TournamentOrderOfPlayConfiguration : IEntityTypeConfiguration<TournamentOrderOfPlay>
    {
        public void Configure(EntityTypeBuilder<TournamentOrderOfPlay> builder)
        {
        }
    }
}
