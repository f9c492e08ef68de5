/*
 * Hosts the UserInfo service over SOAP at a fixed local HTTP address and keeps it running until a
 * line is read from the console. CreateHost only builds the host and its endpoint without opening
 * it, so Main and the tests each open and close their own host.
 */
using System;
using System.ServiceModel;
using Solravio.Contract;

namespace Solravio.Host
{
    /// <summary>
    /// Serves Solravio.Services.UserInfo over SOAP until Enter is pressed.
    /// </summary>
    public class Program
    {
        public const string Address = "http://localhost:8733/UserInfo";

        public static ServiceHost CreateHost()
        {
            ServiceHost host = new ServiceHost(typeof(Solravio.Services.UserInfo));
            // The tests' client uses this same binding and address, and a mismatch in either would
            // keep its calls from reaching the service.
            host.AddServiceEndpoint(typeof(IUserInfo), new BasicHttpBinding(), Address);
            return host;
        }

        public static void Main()
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                Console.WriteLine("Listening on " + Address + ", press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
