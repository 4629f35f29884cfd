using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using EcpStandIn;
using WelleNex.BusinessLayer.ECPServiceReference;
using WelleNex.Mahnungen.ECP;
using Xunit;

public class EcpTests
{
    /// <summary>
    /// The exchange runs on a thread of its own: Mono's WCF leaves a completed TransactionScope as
    /// the current one of the thread that used it (ServiceHost.Close does so), and every database
    /// connection later opened on that thread fails.
    /// </summary>
    [Fact]
    public void ACaseIsSentAndItsStatusReadBack()
    {
        Exception failure = null;
        var exchange = new Thread(() => { try { SendCaseAndReadStatus(); } catch (Exception e) { failure = e; } });
        exchange.Start();
        exchange.Join();
        if (failure != null)
            throw failure;
    }

    private static void SendCaseAndReadStatus()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var address = new Uri("http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/WsInkasso.asmx");
        free.Stop();
        ServiceHost host = InkassoService.Start(address);
        var factory = new ChannelFactory<WsNewInkassoSoap>(new BasicHttpBinding(), new EndpointAddress(address));
        try
        {
            WsNewInkassoSoap ecp = factory.CreateChannel();
            CreateNewAktResponse akt = ecp.CreateNewAkt(new CreateNewAktRequest { Aktion = AktionTyp.MAH, Geschlecht = Geschlecht.Firma, Name = "Huber GmbH", Ort = "Wien", Rechnungsnummer = "17", Rechnungsdatum = new DateTime(2024, 2, 1), Forderung = 119.5m });

            GetAktStatusResponse status = ecp.GetAktStatus(new GetAktStatusRequest { Aktnummer = akt.Aktnummer });
            Assert.Equal("Akt angelegt", status.Status);
            Assert.Equal(AktionTyp.MAH, status.Aktion);
            Assert.Equal(119.5m, status.Forderung);
            Assert.Equal("Akt unbekannt", ecp.GetAktStatus(new GetAktStatusRequest { Aktnummer = akt.Aktnummer + 1 }).Status);
        }
        finally
        {
            factory.Close();
            host.Close();
        }
    }
}
