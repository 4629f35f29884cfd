/*
 * Enumerates three AnspechpartnerTyp kinds with implicit values: Carrier 0, Distributer 1,
 * Customer 2.
 */
namespace WelleNex.BusinessLayer.Ansprechpartner
{
    public enum AnspechpartnerTyp
	{
		Carrier,
		Distributer,
		Customer
	}

}
