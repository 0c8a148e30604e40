/*
 * Names the two kinds of address, main and branch, stored as 0 and 1.
 */
namespace App.Entities.Common
{
    public enum AddressType
    {
        Main=0,
        Branch=1
    }
}
