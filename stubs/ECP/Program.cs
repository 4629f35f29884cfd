// Stand-in for the collection agency's web service (ECP): runs InkassoService on 127.0.0.1 until
// Enter is pressed. Usage: ECPService.exe [port] (default 8731).
using System;

namespace EcpStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            var address = new Uri("http://127.0.0.1:" + port + "/WsInkasso.asmx");
            var host = InkassoService.Start(address);
            Console.WriteLine("ECP-Stand-in läuft auf " + address + " (Enter beendet).");
            Console.ReadLine();
            host.Close();
        }
    }
}
