/*
 * Maps a court that belongs to an institution user and may sit in an order-of-play table;
 * order-of-play cells, courts and date-courts point back to it. Both links use [ForeignKey]
 * attributes, since the configuration is empty.
 */
using App.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace App.Entities
{
    [Table("tbl_Court")]
    public class TournamentCourt : BaseEntity
    {
        public string Name { get; set; }

        public Guid? TableId { get; set; }


        public Guid? InstituteId { get; set; }

        /// <summary>
        /// New instances start valid unless the flag is set otherwise.
        /// </summary>
        public bool IsValid { get; set; } = true;
        [ForeignKey("TableId")]
        public virtual TournamentOrderOfPlayTable OPTable { get; set; }
        [ForeignKey("InstituteId")]
        public virtual User InstituteUser { get; set; }
        public virtual ICollection<TournamentOrderOfPlayCell> OPCell { get; set; }
        public virtual ICollection<TournamentOrderOfPlayCourt> OPCourts { get; set; }
        public virtual ICollection<TournamentOrderOfPlayDateCourt> OPDateCourts { get; set; }

    }
    public class TournamentCourtConfiguration : IEntityTypeConfiguration<TournamentCourt>
    {
        public void Configure(EntityTypeBuilder<TournamentCourt> builder)
        {
        }
    }
}
