/*
 * Link row in tbl_UserInRole joining one user to one role by their two keys.
 */
using App.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace App.Entities
{
    [Table("tbl_UserInRole")]
    public class UserInRole: BaseEntitySimple
    {
        public Guid UserId { get; set; }
        public Guid RoleId { get; set; }
        public virtual User User { get; set; }
        public virtual UserRole Role { get; set; }
    }
}
