/*
 * Tests MailManager: SMTP settings and the signature are written to the application's ini file and
 * read back, and mails are sent to an SmtpSink on the loopback address. The envelope and text the
 * sink captured are then checked. Settings builds the Smtp record every test uses, changing only
 * the port.
 */
using System.Collections.Generic;
using System.IO;
using WelleNex.BusinessLayer;
using Xunit;

public class MailTests : AppFolderTest
{
    /// <summary>
    /// Ssl is off because SmtpSink speaks plain SMTP only.
    /// </summary>
    private static Smtp Settings(int port)
    {
        return new Smtp { SmtpAddress = "127.0.0.1", Port = port, User = "buero", Password = "geheim", Ssl = false, Name = "Büro Huber", MailAddress = "buero@huber.test", Signatur = "Mit freundlichen Grüßen\r\nHuber", CopyForMe = true };
    }

    [Fact]
    public void TheSettingsAndTheSignatureAreWrittenAndReadBack()
    {
        MailManager.WriteIniSmtp(Settings(2525));

        Smtp read = MailManager.ReadIniSmtp();
        Assert.Equal("127.0.0.1", read.SmtpAddress);
        Assert.Equal(2525, read.Port);
        Assert.Equal("geheim", read.Password);
        Assert.Equal("Büro Huber", read.Name);
        Assert.True(read.CopyForMe);
        Assert.False(read.Ssl);
        Assert.Equal("Mit freundlichen Grüßen\r\nHuber", MailManager.GetSignatur());

        // An empty Port entry in the ini reads back as 25.
        Utility.WriteIniValue("SMTP", "Port", "", CommonCode.WELLENEX_INI_PATH);
        Assert.Equal(25, MailManager.ReadIniSmtp().Port);
    }

    [Fact]
    public void AMailWithAttachmentReachesTheServerWithACopyForTheSender()
    {
        using (var server = new SmtpSink())
        {
            // server.Port is the free port the sink got from the system.
            MailManager.WriteIniSmtp(Settings(server.Port));
            string attachment = Path.Combine(Db.Folder, "Rechnung 17.txt");
            File.WriteAllText(attachment, "Rechnung");
            string error;

            // The address string is split at ";" into two recipients. The second list is null and
            // the third holds the archive address. The expected order puts the two recipients
            // first, then the sender copy from CopyForMe, then the archive address.
            bool sent = MailManager.SendMail(MailManager.GetAddresses("kunde@firma.test; chef@firma.test"), null, new List<string> { "archiv@huber.test" }, "Ihre Rechnung", "<p>Anbei</p>", attachment, out error);

            Assert.True(sent, error);
            // The sink runs on its own thread; this waits up to 5 seconds for the DATA text to
            // arrive.
            Assert.True(server.Received.WaitOne(5000));
            Assert.Equal("<buero@huber.test>", server.Sender);
            Assert.Equal(new[] { "<kunde@firma.test>", "<chef@firma.test>", "<buero@huber.test>", "<archiv@huber.test>" }, server.Recipients);
            Assert.Contains("Subject: Ihre Rechnung", server.Data);
            Assert.Contains("Rechnung 17.txt", server.Data);
        }
    }

    [Fact]
    public void TheTestMailGoesToTheSender()
    {
        using (var server = new SmtpSink())
        {
            Assert.True(MailManager.SendTest(Settings(server.Port)));
            Assert.True(server.Received.WaitOne(5000));
            Assert.Equal(new[] { "<buero@huber.test>" }, server.Recipients);
            Assert.Contains("Subject: E-Mail Test", server.Data);
        }
    }

    [Fact]
    public void AMissingRecipientOrSenderAddressIsReported()
    {
        string error;
        MailManager.WriteIniSmtp(Settings(1));
        // A list holding only a blank address counts as no recipient.
        Assert.False(MailManager.SendMail(new List<string> { " " }, null, null, "Betreff", "Text", "", out error));
        Assert.Equal("Es wurde keine Empfänger Adresse angegeben.", error);

        // Blanking MailAddress in the ini after writing the settings makes the sender check fail.
        Utility.WriteIniValue("SMTP", "MailAddress", "", CommonCode.WELLENEX_INI_PATH);
        Assert.False(MailManager.SendMail(new List<string> { "kunde@firma.test" }, null, null, "Betreff", "Text", "", out error));
        Assert.Equal("In den Smtp settings wurde keine Mail Adresse angegeben.", error);
    }
}
