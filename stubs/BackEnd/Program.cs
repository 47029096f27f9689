// Stand-in for the WCF back end: hosts SystemService and UserService over basicHttpBinding,
// with /clientaccesspolicy.xml at the root for Silverlight, until Enter is pressed.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;

namespace BackEnd
{
    [ServiceContract]
    public interface IPolicyService
    {
        [OperationContract, WebGet(UriTemplate = "clientaccesspolicy.xml")]
        Stream GetClientAccessPolicy();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Program : IPolicyService
    {
        private const string ClientAccessPolicy =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<access-policy>\n" +
            "  <cross-domain-access>\n" +
            "    <policy>\n" +
            "      <allow-from http-request-headers=\"*\">\n" +
            "        <domain uri=\"*\"/>\n" +
            "      </allow-from>\n" +
            "      <grant-to>\n" +
            "        <resource path=\"/\" include-subpaths=\"true\"/>\n" +
            "      </grant-to>\n" +
            "    </policy>\n" +
            "  </cross-domain-access>\n" +
            "</access-policy>\n";

        private readonly ServiceHost systemHost;
        private readonly ServiceHost userHost;
        private readonly WebServiceHost policyHost;

        public Program(string baseAddress)
        {
            systemHost = new ServiceHost(typeof(SystemService));
            systemHost.AddServiceEndpoint(typeof(ISystemService), new BasicHttpBinding(), baseAddress + "SystemService.svc");
            userHost = new ServiceHost(new UserService());
            userHost.AddServiceEndpoint(typeof(IUserService), new BasicHttpBinding(), baseAddress + "UserService.svc");
            policyHost = new WebServiceHost(this, new Uri(baseAddress));
        }

        public void Start()
        {
            systemHost.Open();
            userHost.Open();
            policyHost.Open();
        }

        public void Stop()
        {
            policyHost.Close();
            userHost.Close();
            systemHost.Close();
        }

        public Stream GetClientAccessPolicy()
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "text/xml";
            return new MemoryStream(Encoding.UTF8.GetBytes(ClientAccessPolicy));
        }

        public static void Main(string[] args)
        {
            var baseAddress = ConfigurationManager.AppSettings["BaseAddress"] ?? "http://localhost:8731/";
            var program = new Program(baseAddress);
            program.Start();
            Console.WriteLine("SystemService: " + baseAddress + "SystemService.svc");
            Console.WriteLine("UserService: " + baseAddress + "UserService.svc");
            Console.WriteLine("Policy: " + baseAddress + "clientaccesspolicy.xml");
            Console.WriteLine("Press Enter to stop.");
            Console.ReadLine();
            program.Stop();
        }
    }
}
