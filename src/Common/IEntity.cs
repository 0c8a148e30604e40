namespace App.Entities.Common
{
   /// <summary>
   /// Marker that every entity carries; the context finds the entity types by it.
   /// </summary>
   public interface IEntity
    {
    }
}
