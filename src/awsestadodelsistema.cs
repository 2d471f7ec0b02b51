/*
 * Answers a SOAP "Execute" call with the server's current date and time, and takes no input. The
 * service class builds the procedure awsestadodelsistema with its own context, runs it
 * synchronously, and copies the returned value into the "Fechahora" element of the response
 * message. Inside the procedure, executePrivate reads the clock, follows any pending redirect and
 * then calls cleanup. A plain HTTP hit on webExecute is sent to the .svc endpoint instead.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Cache;
using GeneXus.Configuration;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Storage;
using GeneXus.Web.Security;
using System;
using System.Net.Http;
using System.Security;
using System.ServiceModel;
using System.Threading;
using System.Web.SessionState;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlSerializerFormat]
	[ServiceContract (Namespace = "cfe.facturacionElectronica.com.uy")]
	public class awsestadodelsistema_services : System.Web.SessionState.IRequiresSessionState {
		[OperationContract(Name="Execute")]
		public _WSEstadoDelSistema_Execute_OutputMsg WSEstadoDelSistema_Execute(  _WSEstadoDelSistema_Execute_InputMsg wsInputMsg )
		{
			DateTime AV8FechaHora;
			// The parameterless constructor gives this instance its own context with IsMain set,
			// so its cleanup also closes the connections it opened.
			new GeneXus.Programs.awsestadodelsistema().execute( out  AV8FechaHora );
			_WSEstadoDelSistema_Execute_OutputMsg wsOutputMsg = new _WSEstadoDelSistema_Execute_OutputMsg();
			wsOutputMsg.gxTp_FechaHora = AV8FechaHora;
			return wsOutputMsg ;
		}

		public awsestadodelsistema_services( )
		{
		}
	}

	[MessageContract(WrapperName="WSEstadoDelSistema.Execute")]
	public class _WSEstadoDelSistema_Execute_InputMsg : System.Web.SessionState.IRequiresSessionState
	{
		public _WSEstadoDelSistema_Execute_InputMsg()
		{
		}

	}
	[MessageContract(WrapperName="WSEstadoDelSistema.ExecuteResponse")]
	public class _WSEstadoDelSistema_Execute_OutputMsg : System.Web.SessionState.IRequiresSessionState
	{
		[MessageBodyMemberAttribute(Name="Fechahora", Namespace="cfe.facturacionElectronica.com.uy")]
		[XmlElementAttribute(ElementName="Fechahora", Namespace="cfe.facturacionElectronica.com.uy")]
		[SoapElementAttribute(ElementName="Fechahora")]
		public  DateTime gxTp_FechaHora ;
		public _WSEstadoDelSistema_Execute_OutputMsg()
		{
		}

	}


	public class awsestadodelsistema : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
		DateTime AV8FechaHora;
		GxHttpRequest GXSoapHTTPRequest;
		DateTime aP0_FechaHora;

		public override void webExecute( )
		{
			initialize();
			GXSoapHTTPRequest = new GxHttpRequest( context) ;
			// Passes the original query string on to the SOAP endpoint so that no request
			// parameters are lost.
			context.Redirect( "awsestadodelsistema.svc?" + GXSoapHTTPRequest.QueryString);
			this.cleanup();
		}

		public awsestadodelsistema( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Classic");
		}

		/// <summary>
		/// Shares the caller's context. IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public awsestadodelsistema( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void  execute( out DateTime aP0_FechaHora )
		{
			// Resets the result to DateTime.MinValue before each run, so a run that sets nothing
			// returns MinValue.
			this.AV8FechaHora = DateTime.MinValue ;
			initialize();
			executePrivate();
			aP0_FechaHora=this.AV8FechaHora;
		}

		public DateTime executeUdp( )
		{
			this.AV8FechaHora = DateTime.MinValue ;
			initialize();
			executePrivate();
			aP0_FechaHora=this.AV8FechaHora;
			return AV8FechaHora ;
		}

		public void executeSubmit( out DateTime aP0_FechaHora )
		{
			awsestadodelsistema objawsestadodelsistema;
			objawsestadodelsistema = new awsestadodelsistema();
			objawsestadodelsistema.AV8FechaHora = DateTime.MinValue ;
			objawsestadodelsistema.context.SetSubmitInitialConfig(context);
			objawsestadodelsistema.initialize();
			// The procedure runs on a thread-pool thread after this method returns, so the out
			// value below is read from this instance and not from the queued one.
			ThreadPool.QueueUserWorkItem(new WaitCallback( executePrivateCatch ),objawsestadodelsistema);
			aP0_FechaHora=this.AV8FechaHora;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((awsestadodelsistema)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the exception before rethrowing it, so the failure is recorded even though
				// the thread-pool thread has no caller to catch it.
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Takes the server's current date-time for the "DEFAULT" data store.
			AV8FechaHora = DateTimeUtil.ServerNow( context, "DEFAULT");
			// A location that is blank after right-trimming counts as no redirect. The location is
			// cleared after use so the redirect is not repeated.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) ) )
			{
				context.Redirect( context.wjLoc);
				context.wjLoc = "";
			}
			cleanup();
		}

		public void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

	}

}
