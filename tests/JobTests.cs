/*
 * Checks the awsestadodelsistema procedure through its SOAP service class, its HTTP handler and
 * direct in-process calls. Web tests first install a fresh HttpContext through Serve, so the
 * status and redirect the procedure writes land in the response the test reads.
 */
using System;
using System.IO;
using System.Web;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class JobTests
{
	static HttpResponse Serve(string query)
	{
		HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/awsestadodelsistema.aspx", query), new HttpResponse(new StringWriter()));
		return HttpContext.Current.Response;
	}

	/// <summary>
	/// Passes only when the reported time falls between the earlier clock reading and this call.
	/// </summary>
	static void AssertNow(DateTime before, DateTime time) => Assert.InRange(time, before, DateTime.Now);

	[Fact]
	public void SoapExecuteAnswersTheServerTime()
	{
		DateTime before = DateTime.Now;
		AssertNow(before, new awsestadodelsistema_services().WSEstadoDelSistema_Execute(new _WSEstadoDelSistema_Execute_InputMsg()).gxTp_FechaHora);
	}

	[Fact]
	public void WebRequestRedirectsToTheServiceWithItsQueryString()
	{
		HttpResponse response = Serve("a=1&b=x%20y");
		((IHttpHandler)new awsestadodelsistema()).ProcessRequest(HttpContext.Current);
		Assert.Equal(302, response.StatusCode);
		Assert.Equal("awsestadodelsistema.svc?a=1&b=x%20y", response.RedirectLocation);
	}

	[Fact]
	public void InProcessCallFollowsAPendingRedirectOnce()
	{
		HttpResponse response = Serve("");
		IGxContext context = new GxContext { wjLoc = "next.aspx" };
		DateTime before = DateTime.Now, time;
		new awsestadodelsistema(context).execute(out time);
		AssertNow(before, time);
		Assert.Equal("next.aspx", response.RedirectLocation);
		// The pending location is cleared once followed, so the second call on a fresh response
		// keeps the default 200 status and does not redirect.
		Assert.Equal("", context.wjLoc);

		response = Serve("");
		AssertNow(before, new awsestadodelsistema(context).executeUdp());
		Assert.Equal(200, response.StatusCode);
	}

	[Fact]
	public void SubmitQueuesTheCallAndAnswersNoTime()
	{
		DateTime time;
		new awsestadodelsistema(new GxContext()).executeSubmit(out time);
		// MinValue shows that the submitted call wrote no time into the out parameter.
		Assert.Equal(DateTime.MinValue, time);
	}
}
