/*
 * Numbers six Communitys kinds from 1, so the default 0 matches no member.
 */
namespace WelleNex.BusinessLayer.Teamwork
{
    public enum Communitys
    {
        Customer = 1,
        CustomerGroup = 2,
        Product = 3,
        ProductGroup = 4,
        Distributor = 5,
        DistributorGroup = 6
    }
}
