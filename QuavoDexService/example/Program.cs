using System;
using System.ServiceModel;

namespace QuavoDexHost
{
    /// <summary>
    /// Hosts QuavoDexService with ServiceHost in place of IIS (/QuavoDexWS), over basicHttpBinding.
    /// Usage: QuavoDexHost.exe [address]; the repository is the one Config.xml names.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Uri address = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8080/QuavoDexWS/");
            // Exact: listen on the address's own host (127.0.0.1 by default), not on every interface.
            BasicHttpBinding binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact };
            using (ServiceHost host = new ServiceHost(typeof(QuavoDexService.QuavoDexService)))
            {
                host.AddServiceEndpoint(typeof(QuavoDexService.IQuavoDexContract), binding, address);
                host.Open();
                Console.WriteLine("QuavoDexService listening on " + address + " (Enter stops it)");
                Console.ReadLine();
            }
        }
    }
}
