using System;

namespace WelleNex.BrinoLix.BusinessLayer
{
	/// <summary>
	/// Enum für die Aktionstypen der Auswertungen
	/// </summary>
	[Serializable]
	public enum ActionType
	{
		/// <summary>
		/// No explicit values, so members are numbered by position from 0. Inserting one shifts
		/// every later value.
		/// </summary>
		WerteAktualisieren,
		Umsatz,
		Eingang,
		UmsatzEingang,
		OP,
		Ausgangsrechnungen,
		Artikel,
		ArtikelGruppe,
        Chefuebersicht,
        // The names MainForm uses, with the values of the members above.
        Aktualisieren = WerteAktualisieren,
        OutgoingInvoice = Ausgangsrechnungen
	}
}
