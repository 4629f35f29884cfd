// Stand-in for the collection agency's web service (ECP, WsInkasso.asmx), the server behind the
// contract WsNewInkassoSoap: it keeps every case (Akt) it receives, numbered from 1, and answers
// the status of a case by its number.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WelleNex.BusinessLayer.ECPServiceReference;

namespace EcpStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class InkassoService : WsNewInkassoSoap
    {
        private readonly Dictionary<int, CreateNewAktRequest> akten = new Dictionary<int, CreateNewAktRequest>();

        /// <summary>
        /// Opens the service at the address (e.g. http://127.0.0.1:8731/WsInkasso.asmx) over SOAP
        /// 1.1 (BasicHttpBinding); Close() on the host stops it.
        /// </summary>
        public static ServiceHost Start(Uri address)
        {
            var host = new ServiceHost(new InkassoService(), address);
            host.AddServiceEndpoint(typeof(WsNewInkassoSoap), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        public CreateNewAktResponse CreateNewAkt(CreateNewAktRequest request)
        {
            lock (akten)
            {
                int aktnummer = akten.Count + 1;
                akten.Add(aktnummer, request);
                return new CreateNewAktResponse { Aktnummer = aktnummer };
            }
        }

        public GetAktStatusResponse GetAktStatus(GetAktStatusRequest request)
        {
            CreateNewAktRequest akt;
            lock (akten)
            {
                if (!akten.TryGetValue(request.Aktnummer, out akt))
                    return new GetAktStatusResponse { Status = "Akt unbekannt" };
            }
            return new GetAktStatusResponse { Status = "Akt angelegt", Aktion = akt.Aktion, Forderung = akt.Forderung };
        }
    }
}
