/*
 * Entity contract that adds a readable and writable delete flag on top of IEntity.
 */
namespace App.Entities.Common
{
   public interface IEntities: IEntity
    {
        bool IsDelete { get; set; }
    }
}
