/*
 * Nests SponsorType, fixing Main at 0 and Partner at 1.
 */
namespace App.Common
{
    public static class GlobalEnums
    {
        public enum SponsorType
        {
            Main = 0,
            Partner = 1
        }
    }
}
