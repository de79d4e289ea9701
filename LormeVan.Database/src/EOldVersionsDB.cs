/*
 * Lists fixed database version numbers as enum members whose integer value equals the digits in
 * each member's name. A plain int version can therefore be cast to a member, and a member cast
 * back to an int.
 */
namespace LormeVan.Database
{
    public enum EOldVersionsDB
    {
        DB191022 = 191022,

        DB191229 = 191229,

        DB200123 = 200123,

        DB200226 = 200226,

        DB200326 = 200326,

        DB200429 = 200429,

        DB200531 = 200531,

        DB200630 = 200630,

        DB200711 = 200711,

        DB200829 = 200829,

        DB200914 = 200914,

        DB201030 = 201030,

        DB201130 = 201130,

        DB201206 = 201206,

        DB210119 = 210119,

        DB210224 = 210224,

        DB210317 = 210317,

        DB210412 = 210412,

        DB210531 = 210531,

        DB210628 = 210628,

        DB210729 = 210729,

        DB210824 = 210824,

        DB210930 = 210930,

        DB211014 = 211014,

        DB211228 = 211228,

        DB220130 = 220130,

        DB220222 = 220222,

        DB220320 = 220320,

        DB220429 = 220429,

        DB220628 = 220628,

        DB220831 = 220831,

        DB220929 = 220929,

        DB221024 = 221024,

        DB221129 = 221129,

        DB221229 = 221229,

        DB230331 = 230331,

        /// <summary>
        /// This is the highest value. Members are declared in strictly ascending numeric order, so
        /// comparing their int casts orders them as listed.
        /// </summary>
        DB230622 = 230622
    }
}
