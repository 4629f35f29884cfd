/*
 * Orders list view column headers by the Nummer of the input field whose FeldName equals each
 * header's text.
 */
using ComponentOwl.BetterListView;
using System.Collections.Generic;
using System;

namespace WelleNex.Buchhaltung
{
    class ColumnComparer : IComparer<BetterListViewColumnHeader>
    {
        private List<EingangsrechnungEingabefelder> _eingabefelder;
        /// <summary>
        /// Must be assigned before any comparison, since Compare searches this list.
        /// </summary>
        public List<EingangsrechnungEingabefelder> Eingabefelder { get => _eingabefelder; set => _eingabefelder = value; }
        int IComparer<BetterListViewColumnHeader>.Compare(BetterListViewColumnHeader headerA, BetterListViewColumnHeader headerB)
        {
            var a = Eingabefelder.Find(x => x.FeldName == headerA.Text);
            var b = Eingabefelder.Find(x => x.FeldName == headerB.Text);
            // A lower Nummer sorts first: Nummer 2 against 5 gives a negative result, so headerA
            // precedes headerB.
            return a.Nummer.CompareTo(b.Nummer);
        }
    }
}
