/*
 * Lists advertisement slot positions, numbered from 1, with three member names ending in Mobile.
 */
namespace App.Entities.Common
{
    public enum AdvertismentPosition
    {
        small1 = 1,
        small2 = 2,
        larg1 = 3,
        larg2 = 4,
        larg3Mobile = 5,
        larg4Mobile = 6,
        larg5Mobile = 7

    }
}
