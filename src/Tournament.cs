/*
 * Maps a tournament: schedule dates, venue and contact details, fees, hospitality, team scoring
 * points and classification flags. Draws, entrants and a referee hang off it, and the
 * configuration wires its optional links to AgeGroup through AgeId, to Grade through GradeId and
 * to the hosting InstitutionProfile through TourPlaceId. Several properties are stored under
 * different column names, and [StringLength] caps most text fields.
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
    [Table("tbl_Tournament")]
    public class Tournament : BaseEntitySimple
    {
        [Key]
        public Guid Id { get; set; }

        [StringLength(100)]
        public string Name { get; set; }

        [StringLength(10)]    
        public string TourKey { get; set; }

        /// <summary>
        /// Foreign key to AgeGroup; the name breaks the naming convention, so the configuration
        /// names it explicitly.
        /// </summary>
        public Guid? AgeId { get; set; }

        [StringLength(20)]
        public string City { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        [StringLength(50)]
        public string PrizeMoney { get; set; }

        [StringLength(15)]
        public string Surface { get; set; }

        [StringLength(30)]
        public string kindTour { get; set; }

        public Guid? GradeId { get; set; }
        /// <summary>
        /// Stored in the column Singles; anything reading the table directly must use that name.
        /// </summary>
        [Column("Singles")]
        public DateTime? SigninDeadline { get; set; }

        public DateTime? WithDrawel { get; set; }

        public int? MainDraw { get; set; }

        public int? Qualifying { get; set; }

        public int? Dobules { get; set; }

        [StringLength(20)]
        public string Association { get; set; }

        [StringLength(50)]
        public string LeagueName { get; set; }

        public string Mobile { get; set; }

        [StringLength(100)]
        public string CName { get; set; }

        [StringLength(100)]
        public string Fax { get; set; }

        [StringLength(100)]
        public string RegisteredEmail { get; set; }

        [StringLength(100)]
        public string Website { get; set; }

        public Guid? FileId { get; set; }

        /// <summary>
        /// Stored in the column RefereId.
        /// </summary>
        [Column("RefereId")]
        public Guid? ReffereeUserId { get; set; }

        public decimal? EntryFee { get; set; }

        public string OfficialBall { get; set; }

        public string Hospitality { get; set; }

        public string HotelName { get; set; }

        public string HotelInfo { get; set; }

        public bool IsTeam { get; set; }

        /// <summary>
        /// The four team point values start at 0 rather than null on new instances, so unset values
        /// read as zero.
        /// </summary>
        public int? TeamSingleWinnerPoint { get; set; } = 0;

        public int? TeamDoubleWinnerPoint { get; set; } = 0;

        public int? TeamSingleLoserPoint { get; set; } = 0;

        public int? TeamDoubleLoserPoint { get; set; } = 0;

        public DateTime? TeamPlayerDeadline { get; set; }

        public decimal? TeamPlayerEntryFee { get; set; }

        /// <summary>
        /// Key of the hosting InstitutionProfile, which by that profile's shared key is also the
        /// host user's id.
        /// </summary>
        public Guid? TourPlaceId { get; set; }

        public bool IsInternational { get; set; }
        public bool IsRoadToMilalix { get; set; }

        public bool IsEliteCircuit { get; set; }

        public string LocationScript { get; set; }

        public bool IsDelete { get; set; }



        public virtual User Refferee { get; set; }
        public virtual AgeGroup AgeGroup { get; set; }
        public ICollection<TournamentUser> UserInTournament { get; set; }
        public ICollection<TournamentDraw> TournamentDraws { get; set; }
        public virtual InstitutionProfile InstitutionProfile { get; set; }
        public virtual Grade Grade { get; set; }
    }

    public class TournamentConfiguration : IEntityTypeConfiguration<Tournament>
    {
        public void Configure(EntityTypeBuilder<Tournament> builder)
        {
            builder.HasOne(p => p.AgeGroup).WithMany(c => c.Tournaments).HasForeignKey(p => p.AgeId).IsRequired(false);
            builder.HasOne(p => p.Grade).WithMany(c => c.Tournaments).HasForeignKey(p => p.GradeId).IsRequired(false);
            // Pairs with InstitutionProfile.Tournaments; TourPlaceId is nullable, so a tournament
            // may have no host profile.
            builder.HasOne(p => p.InstitutionProfile).WithMany(c => c.Tournaments).HasForeignKey(p => p.TourPlaceId).IsRequired(false);
        }
    }
}
