/*
 * Drives frmMirage through its controls, looked up by name. Find searches nested controls and
 * returns null when none matches, and Click presses a button with PerformClick. One test enters a
 * serial number and expects a refusal text with no pictureBoxOK. The other expects btnClose to end
 * the dialog with DialogResult.No.
 */
using System;
using System.Windows.Forms;
using BrilaTix.CommonForms;
using Xunit;

public class MirageTests
{
    private static Control Find(Form f, string name)
    {
        Control[] found = f.Controls.Find(name, true);
        return found.Length > 0 ? found[0] : null;
    }

    private static void Click(Form f, string name)
    {
        ((Button)Find(f, name)).PerformClick();
    }

    [Fact]
    public void SeriennummerEingeben_RefusesTheNumber()
    {
        using (var f = new frmMirage())
        {
            // PerformClick raises Click only on a button that can be selected, so the form is
            // shown first.
            f.Show();
            Click(f, "btnSeriennummerEingeben");
            Find(f, "txtSeriennummer").Text = "ABCD-EFGH-1234-5678";
            Click(f, "btnAktivieren");
            Assert.Contains("nicht akzeptiert", Find(f, "lblMeldung").Text);
            Assert.Null(Find(f, "pictureBoxOK"));
        }
    }

    [Fact]
    public void Beenden_ClosesWithNo()
    {
        using (var f = new frmMirage())
        {
            // The click runs from Shown, after ShowDialog's modal loop has started, so ShowDialog
            // returns the result that closing sets.
            f.Shown += (s, e) =>
            {
                Click(f, "btnClose");
                // if the click did not close the form, close it so the test fails instead of waiting
                f.BeginInvoke((Action)(() => { if (f.Visible) f.Close(); }));
            };
            Assert.Equal(DialogResult.No, f.ShowDialog());
        }
    }
}
