/*
 * Tests the shared Credential licence object: setting a numeric code turns on the edition and
 * module flags and builds LicenceString. The demo switch methods switch editions and modules,
 * turning the other editions off.
 */
using WelleNex.BusinessLayer.Common;
using Xunit;

public class CredentialTests
{
    [Fact]
    public void ACodeSetsItsEditionAndModulesAndAnUnknownCodeSetsNothing()
    {
        // Instance is shared by both tests, so each test first sets its own code instead of
        // relying on earlier state.
        Credential licence = Credential.Instance;
        licence.SetLicenceWithCode(17);
        Assert.True(licence.Plus && licence.Statistik && licence.Lager && licence.Teamwork);
        Assert.Equal("WelleNex 2012 • PLUS +Statistik +Lager +Teamwork", licence.LicenceString);

        licence.SetLicenceWithCode(41);
        Assert.True(licence.NotSet);
        // An unknown code is still stored in codeID, and LicenceString keeps only its fixed
        // prefix.
        Assert.Equal(41, licence.codeID);
        Assert.Equal("WelleNex 2012 • ", licence.LicenceString);
    }

    [Fact]
    public void SwitchingTheEditionClearsTheOtherEditions()
    {
        Credential licence = Credential.Instance;
        licence.SetLicenceWithCode(21);
        Assert.True(licence.Smart && licence.Kassenbuch);

        licence.DemoToPremium();
        licence.DemoSwitchKassenbuch(false);
        Assert.True(licence.Premium);
        Assert.False(licence.Smart || licence.Plus || licence.Kassenbuch);
    }
}
