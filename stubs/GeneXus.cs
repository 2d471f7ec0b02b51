// Stand-in for the GeneXus .NET runtime, which no registry serves: only the members that
// src/awsestadodelsistema.cs calls, written from those calls.
using System;
using System.Web;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		string wjLoc { get; set; }
		void Redirect(string url);
		void CloseConnections();
		void SetDefaultTheme(string name);
		void SetSubmitInitialConfig(IGxContext context);
	}

	public class GxContext : IGxContext
	{
		string theme;
		public short Gx_err { get; set; }
		public string wjLoc { get; set; } = "";

		public void Redirect(string url)
		{
			// HttpResponse.Redirect throws under Mono outside a running web application.
			HttpResponse response = HttpContext.Current.Response;
			response.StatusCode = 302;
			response.RedirectLocation = url;
		}

		// The program configures no datastore, so it opens no connection.
		public void CloseConnections() { }

		public void SetDefaultTheme(string name) { theme = name; }

		public void SetSubmitInitialConfig(IGxContext context) { theme = ((GxContext)context).theme; }
	}

	public abstract class GXWebProcedure : IHttpHandler
	{
		protected IGxContext context;
		protected bool IsMain;

		public bool IsReusable => false;

		public void ProcessRequest(HttpContext httpContext) { webExecute(); }

		public abstract void webExecute();

		public abstract void initialize();

		// The stand-in holds nothing that outlives the procedure.
		protected void exitApplication() { }
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// The program configures no datastore.
		public static void LoadDataStores(GeneXus.Application.IGxContext context) { }
	}
}

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		public GxHttpRequest(GeneXus.Application.IGxContext context) { }

		public string QueryString
		{
			get
			{
				string url = HttpContext.Current.Request.RawUrl;
				int start = url.IndexOf('?');
				return start < 0 ? "" : url.Substring(start + 1);
			}
		}
	}
}

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string RTrim(string s) => s?.TrimEnd(' ');
	}

	public static class DateTimeUtil
	{
		public static DateTime ServerNow(GeneXus.Application.IGxContext context, string dataStore) => DateTime.Now;
	}

	public static class GXUtil
	{
		public static void SaveToEventLog(string source, Exception e) { Console.Error.WriteLine(source + ": " + e); }
	}
}

namespace GeneXus.Cache { }
namespace GeneXus.Configuration { }
namespace GeneXus.Data.ADO { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Mail { }
namespace GeneXus.Management { }
namespace GeneXus.Metadata { }
namespace GeneXus.Procedure { }
namespace GeneXus.Resources { }
namespace GeneXus.Security { }
namespace GeneXus.Storage { }
namespace GeneXus.Web.Security { }
