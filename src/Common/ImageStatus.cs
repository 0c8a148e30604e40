namespace App.Entities.Common
{
    /// <summary>
    /// Enum Image status
    /// </summary>
    public enum ImageStatus
    {
        /// <summary>
        /// Numbers are persisted; reordering changes stored meaning.
        /// </summary>
        None=0,
        Waiting =1,
        Reject =2,
        Accept =3
    }
}
