// Stand-in for the vendor's two SOAP web services, which these machines cannot reach. It answers
// on http://127.0.0.1:PORT/ the operations the program's proxies call (SOAP 1.1, document/literal,
// namespace http://vendor.example/webservices/), told apart by the request path:
//   - the licence server ExtremeWebService (…/ws.asmx, LicenseGeneratorWS): WebServiceTest answers
//     true, so the program finds its server; RequestLicense and AuthenticateCustomer are refused with
//     a SOAP fault: this stand-in issues, checks and records no licence;
//   - the ads service ExFreewareAds (…/ExFreewareAds.asmx, AdsRetrieverWS): WebServiceTest answers
//     true; RetrieveAdList and RetrieveAdListByLocation answer an empty DSAds (no ads); LogUsageData
//     and LogAdClick are accepted and keep nothing.
// Each request is written to standard output (operation and path).
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServicesStandIn
{
	public class Server
	{
		private const string SERVICE_NAMESPACE = "http://vendor.example/webservices/";
		private const string SOAP_NAMESPACE = "http://schemas.xmlsoap.org/soap/envelope/";

		private readonly HttpListener m_Listener = new HttpListener();

		public static void Main(string[] args)
		{
			int port = 14340;
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
			Server server = Start(port);
			Console.WriteLine("web services stand-in on http://127.0.0.1:{0}/", port);
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}

		/// <summary>Starts listening on 127.0.0.1:port; requests are answered on pool threads.</summary>
		public static Server Start(int port)
		{
			Server server = new Server();
			server.m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.m_Listener.Start();
			server.m_Listener.BeginGetContext(server.OnRequest, null);
			return server;
		}

		public void Stop()
		{
			m_Listener.Close();
		}

		private void OnRequest(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = m_Listener.EndGetContext(result);
				m_Listener.BeginGetContext(OnRequest, null);
			}
			catch (Exception)
			{
				return; // stopped
			}
			try
			{
				Answer(context);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
				context.Response.StatusCode = 500;
				context.Response.Close();
			}
		}

		private static void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			// SOAPAction: "http://vendor.example/webservices/Operation"
			string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
			string operation = action.Substring(action.LastIndexOf('/') + 1);
			using (StreamReader reader = new StreamReader(context.Request.InputStream))
				reader.ReadToEnd();
			Console.WriteLine("{0} {1}", operation, path);

			string body;
			bool refused = false;
			if (path.EndsWith("/ExFreewareAds.asmx", StringComparison.OrdinalIgnoreCase))
				body = AnswerAds(operation);
			else if (path.EndsWith("/ws.asmx", StringComparison.OrdinalIgnoreCase))
				body = AnswerLicenceServer(operation, out refused);
			else
				body = null;

			if (body == null)
			{
				refused = true;
				body = Fault("soap:Client", "No such operation on this stand-in: " + path + " " + operation);
			}
			byte[] bytes = Encoding.UTF8.GetBytes(
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SOAP_NAMESPACE + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
			context.Response.StatusCode = refused ? 500 : 200;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static string AnswerLicenceServer(string operation, out bool refused)
		{
			refused = false;
			switch (operation)
			{
				case "WebServiceTest":
					return Response(operation, "<WebServiceTestResult>true</WebServiceTestResult>");
				case "RequestLicense":
				case "AuthenticateCustomer":
					refused = true;
					return Fault("soap:Server", "The licence server refuses: no licence is issued or authenticated here.");
				default:
					return null;
			}
		}

		private static string AnswerAds(string operation)
		{
			switch (operation)
			{
				case "WebServiceTest":
					return Response(operation, "<WebServiceTestResult>true</WebServiceTestResult>");
				case "RetrieveAdList":
				case "RetrieveAdListByLocation":
					return Response(operation, "<" + operation + "Result>" + NoAds() + "</" + operation + "Result>");
				case "LogUsageData":
				case "LogAdClick":
					return Response(operation, string.Empty);
				default:
					return null;
			}
		}

		private static string Response(string operation, string content)
		{
			return "<" + operation + "Response xmlns=\"" + SERVICE_NAMESPACE + "\">" + content + "</" + operation + "Response>";
		}

		private static string Fault(string code, string text)
		{
			return "<soap:Fault><faultcode>" + code + "</faultcode><faultstring>" + System.Security.SecurityElement.Escape(text) + "</faultstring></soap:Fault>";
		}

		/// <summary>
		/// An empty DSAds as a web service returns a DataSet: its schema, then its (empty) diffgram.
		/// The table is the one the program reads: Ads (ImageUrl, NavigateUrl, ScreenCover, Location).
		/// </summary>
		private static string NoAds()
		{
			DataSet ads = new DataSet("DSAds");
			ads.Namespace = "http://tempuri.org/DSAds.xsd";
			DataTable table = ads.Tables.Add("Ads");
			table.Columns.Add("ImageUrl", typeof(string));
			table.Columns.Add("NavigateUrl", typeof(string));
			table.Columns.Add("ScreenCover", typeof(int));
			table.Columns.Add("Location", typeof(int));
			StringWriter schema = new StringWriter(), diffgram = new StringWriter();
			ads.WriteXmlSchema(schema);
			ads.WriteXml(diffgram, XmlWriteMode.DiffGram);
			return Regex.Replace(schema.ToString() + diffgram.ToString(), @"<\?xml[^>]*\?>", string.Empty);
		}
	}
}
