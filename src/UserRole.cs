/*
 * Maps roles to tbl_Role with a numeric index and a name, and exposes the join rows that assign
 * the role to users.
 */
using App.Entities.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using App.Entities;



namespace App.Entities
{
    [Table("tbl_Role")]
    public class UserRole : BaseEntity
    {
        public int RoleIndex { get; set; }
        public string RoleName { get; set; }
        public virtual ICollection<UserInRole> UserInRoles { get; set; }
      

    }

    public class RoleConfiguration : IEntityTypeConfiguration<UserRole>
    {
        /// <summary>
        /// No fluent rules are set, so the table attribute and EF Core conventions alone decide
        /// this mapping.
        /// </summary>
        public void Configure(EntityTypeBuilder<UserRole> builder)
        {



        }
    }
}
