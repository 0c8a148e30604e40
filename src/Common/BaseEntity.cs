/*
 * Abstract entity bases: an empty simple base, and a full base with key, creator, delete flag,
 * timestamps and order, where the non-generic forms fix the key type as Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace App.Entities.Common
{
    public abstract class BaseEntitySimple<TKey> : IEntity
    {
    }

    public abstract class BaseEntity<TKey> : IEntities
    {
        [Key]
        public TKey Id { get; set; }
        public TKey CreatorId { get; set; }
        /// <summary>
        /// Nullable store behind IsDelete; a null value reads as false, so an unset flag counts as
        /// not deleted.
        /// </summary>
        private bool? isDelete { get; set; }
        public bool IsDelete
        {
            get
            {
                return isDelete ?? false;
            }
            set
            {
                isDelete = value;
            }
        }
        /// <summary>
        /// Both timestamps take local time when the object is constructed, and nothing here changes
        /// ModifiedDate later.
        /// </summary>
        public DateTime? CreatedDate { get; set; } = DateTime.Now;
        public DateTime? ModifiedDate { get; set; } = DateTime.Now;
        public int? Order { get; set; } = 0;
        

    }


    public abstract class BaseEntitySimple : BaseEntitySimple<Guid>
    {
    }

    public abstract class BaseEntity : BaseEntity<Guid>
    {
    }
}
