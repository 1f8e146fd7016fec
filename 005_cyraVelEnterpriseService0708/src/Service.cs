using System;
using System.Threading;
using log4net;

namespace cyraVel.EnterpriseService0708
{

	public class Service : System.ServiceProcess.ServiceBase
	{
		public static readonly string sServiceName = "CYRAVEL ENTERPRISE SERVICE " //$VERSION$
			+ cyraVel.Common0708.Constants.YearShort;


		private Server mServer = Server.Instance;
		static ILog sLogger = LogManager.GetLogger(typeof(Service));

		public Service()
		{
			InitializeComponent();
			PostInitialisation();
		}

		private void PostInitialisation()
		{
			// Must equal the name the installer registers, since the service control manager
			// matches the running service by this name.
			this.ServiceName = sServiceName;	
		}
                
		/// <summary>
		/// Called by the constructor to perform the service initialisation.
		/// Do not change the contents of this method!
		/// Modify PostInitialisation() instead.
		/// </summary>
		private void InitializeComponent()
		{
			CanShutdown = true;
			this.ServiceName = "cyraVel.EnterpriseService" //$VERSION$
				+ cyraVel.Common0708.Constants.YearShort;
		}

		protected override void OnStart(string[] args)
		{
			// Server.Start runs on its own thread so OnStart returns at once and the service
			// control manager does not time out waiting.
			Thread s = new Thread(new ThreadStart(StartServer));
			s.Start();
		}

		private void StartServer()
		{
			mServer.Start();
		}

		protected override void OnStop()
		{
			// we need to wait longer than the standard 30 secs when we are stopping the Service
			try
			{
				RequestAdditionalTime(30000);
			}
			catch (NotImplementedException)
			{
				// Mono's mono-service has no service control manager to ask; the server stops all the same.
			}
			// Runs after the extra-time request, so a slow shutdown of the server is not treated
			// as a hung stop.
			mServer.Stop();
		}

		protected override void OnShutdown()
		{
		}


		/// <summary>
		/// The main entry point for the process.
		/// Create an instance of this class and give it to ServiceBase.Run.
		/// This runs the service until it stopped.
		/// </summary>
		private static void Main(string[] args)
		{
			try
			{
				log4net.Config.XmlConfigurator.Configure();
				Service service = new Service();
				System.ServiceProcess.ServiceBase.Run(service);
			}
			catch(Exception e)
			{
				// Logs startup failures before rethrowing, since a service process has no console
				// to report them.
				sLogger.Error(e);
				throw;
			}
		}

	}
}
