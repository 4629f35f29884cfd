/*
 * Defines CredentialType as a flat list of numbered tiers in which every add-on combination has
 * its own value. The values are not combinable flags: for example, Smart (1) | Plus (2) gives 3,
 * which is Premium.
 */
namespace WelleNex.BusinessLayer.Common
{

    public enum CredentialType
    {
        /// <summary>
        /// NoSet takes -1 so it stays apart from Demo, which holds 0, the default of an unassigned
        /// CredentialType.
        /// </summary>
        NoSet = -1,
        Demo = 0,
        Smart = 1,
        Plus = 2,
        Premium = 3,

        /// <summary>
        /// Values 4 to 10 pair a base tier with Statistik, Lager or both; no Smart member carries
        /// Lager, here or in any later block.
        /// </summary>
        SmartStatistik = 4,
        PlusStatistik = 5,
        PlusLager = 6,
        PlusStatistikLager = 7,
        PremiumStatistik = 8,
        PremiumLager = 9,
        PremiumStatistikLager = 10,


        /// <summary>
        /// Each Teamwork member is its counterpart without Teamwork plus 10, for example
        /// SmartStatistik 4 becomes SmartStatistikTeamwork 14.
        /// </summary>
        SmartTeamwork = 11,
        PlusTeamwork = 12,
        PremiumTeamwork = 13,

        SmartStatistikTeamwork = 14,
        PlusStatistikTeamwork = 15,
        PlusLagerTeamwork = 16,
        PlusStatistikLagerTeamwork = 17,
        PremiumStatistikTeamwork = 18,
        PremiumLagerTeamwork = 19,
        PremiumStatistikLagerTeamwork = 20,

        /// <summary>
        /// Each Kassenbuch member is its counterpart plus 20, for example Premium 3 becomes
        /// PremiumKassenbuch 23.
        /// </summary>
        SmartKassenbuch = 21,
        PlusKassenbuch = 22,
        PremiumKassenbuch = 23,
        SmartStatistikKassenbuch = 24,
        PlusStatistikKassenbuch = 25,
        PlusLagerKassenbuch = 26,
        PlusStatistikLagerKassenbuch = 27,
        PremiumStatistikKassenbuch = 28,
        PremiumLagerKassenbuch = 29,
        PremiumStatistikLagerKassenbuch = 30,

        /// <summary>
        /// Teamwork with Kassenbuch is its counterpart plus 30, for example PremiumStatistikLager
        /// 10 becomes PremiumStatistikLagerTeamworkKassenbuch 40.
        /// </summary>
        SmartTeamworkKassenbuch = 31,
        PlusTeamworkKassenbuch = 32,
        PremiumTeamworkKassenbuch = 33,
        SmartStatistikTeamworkKassenbuch = 34,
        PlusStatistikTeamworkKassenbuch = 35,
        PlusLagerTeamworkKassenbuch = 36,
        PlusStatistikLagerTeamworkKassenbuch = 37,
        PremiumStatistikTeamworkKassenbuch = 38,
        PremiumLagerTeamworkKassenbuch = 39,
        PremiumStatistikLagerTeamworkKassenbuch = 40
    };
}
