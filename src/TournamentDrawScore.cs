/*
 * Records one match result: winner and loser ids and their friend ids, the score strings, per-set
 * scores, tie-breaks and status.
 */
using App.Entities.Common;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace App.Entities
{
    [Table("tbl_DrawScores")]
    public class TournamentDrawScore : BaseEntity
    {
        public Guid? UserDrawId { get; set; }

        public Guid? WinnerId { get; set; }

        public Guid? LoserId { get; set; }

        public string Score { get; set; }

        public string LScore { get; set; }

        public string Status { get; set; }
        public string Set1 { get; set; }

        public string Set2 { get; set; }

        public string Set3 { get; set; }

        public string TieBreaks { get; set; }

        public Guid? WinnerFriendId { get; set; }

        public Guid? LoserFriendId { get; set; }

        public virtual TournamentUserDraw TournamentUserDraw { get; set; }
    }

    public class TournamentDrawScoreConfiguration : IEntityTypeConfiguration<TournamentDrawScore>
    {
        public void Configure(EntityTypeBuilder<TournamentDrawScore> builder)
        {
            // HasForeignKey<TournamentUserDraw> makes TournamentUserDraw the dependent, so the
            // link lives in its ScoreId column and this row holds no key to it; UserDrawId plays
            // no part in this mapping.
            builder.HasOne(p => p.TournamentUserDraw).WithOne(c => c.TournamentDrawScore).HasForeignKey<TournamentUserDraw>(p => p.ScoreId).IsRequired(false);
        }
    }

}
