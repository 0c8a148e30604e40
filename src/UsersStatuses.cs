/*
 * Records status entries for users in tbl_UsersStatuses, each with a status number, a step and a
 * description, linked to User through UserId.
 */
using App.Entities.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using App.Entities;


namespace App.Entities
{
    [Table("tbl_UsersStatuses")]
    public class UsersStatuses : BaseEntitySimple
    {
        /// <summary>
        /// An int key is declared here because the Guid-based BaseEntitySimple supplies no Id
        /// property.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public Guid UserId { get; set; }
        public int Status { get; set; }
        public int Step { get; set; }
        public string Description { get; set; }
       
        
        public virtual User User { get; set; }
    }
    public class UsersStatusesConfiguration : IEntityTypeConfiguration<UsersStatuses>
    {

        public void Configure(EntityTypeBuilder<UsersStatuses> builder)
        {
            // Links each row to its user's UsersStatuses collection, so one user can own many
            // status rows.
            builder.HasOne(p => p.User).WithMany(c => c.UsersStatuses).HasForeignKey(p => p.UserId).IsRequired(false);
        }
    }
}
