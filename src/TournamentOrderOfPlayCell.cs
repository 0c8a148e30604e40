using App.Entities.Common;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    /// <summary>
    /// One scheduled slot: a row and time on a court, for a round between two players.
    /// </summary>
    [Table("tbl_OPCell")]
    public class TournamentOrderOfPlayCell : BaseEntity
    {
        public int Row { get; set; }

        public TimeSpan Time { get; set; }

        public Guid? RoundId { get; set; }

        public Guid? CourtId { get; set; }

        /// <summary>
        /// Playerone and Playertwo are the keys of Player_One and Player_Two; the names differ, so
        /// the configuration pairs them.
        /// </summary>
        public Guid? Playerone { get; set; }

        public Guid? Playertwo { get; set; }

        public string Heading { get; set; }

        public virtual User Player_One { get; set; }

        public virtual User Player_Two { get; set; }

        /// <summary>
        /// Court is matched to CourtId by EF Core naming convention.
        /// </summary>
        public virtual TournamentCourt Court { get; set; }

        public virtual TournamentRound Round { get; set; }

    }
}
