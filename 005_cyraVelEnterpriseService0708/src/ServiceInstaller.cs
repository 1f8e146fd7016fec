using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;

namespace cyraVel.EnterpriseService0708
{
	// Summary description for ServiceInstaller.
	[RunInstaller(true)]
	public class ServiceInstaller : Installer
	{
		/// <summary>
		/// Registers the service to start automatically and only after the database service named
		/// in InitializeComponent.
		/// </summary>
		private System.ServiceProcess.ServiceInstaller siEntService;
		private System.ServiceProcess.ServiceProcessInstaller spiEntService;

		public ServiceInstaller()
		{
			// call required components
			InitializeComponent();

			// now we know the service name, we can set it.
			this.siEntService.ServiceName = Service.sServiceName;
			// Display name and description both take the same versioned name, replacing the fixed
			// text set in InitializeComponent.
			this.siEntService.DisplayName = Service.sServiceName;
			this.siEntService.Description = Service.sServiceName;
		}

		/// <summary>
		/// Called by the constructor to perform the service installer initialisation.
		/// </summary>
		private void InitializeComponent()
		{
			this.spiEntService = new System.ServiceProcess.ServiceProcessInstaller();
			this.siEntService = new System.ServiceProcess.ServiceInstaller();
																	
			//
			// spiEntService
			// 
			this.spiEntService.Account = ServiceAccount.LocalSystem;
			this.spiEntService.Password = null;
			this.spiEntService.Username = null;
			// 
			// siEntService
			// 
			this.siEntService.Description = "CyraVel Enterprise Service";
			this.siEntService.DisplayName = "CyraVel Enterprise Service";
			this.siEntService.ServiceName = "CyraVel Enterprise Service";
			this.siEntService.ServicesDependedOn = new string[] {"CsMySql5_06"}; //$DBSETTING$
			this.siEntService.StartType = ServiceStartMode.Automatic;

			// 
			// ServiceInstaller
			// 
			Installers.AddRange(new System.Configuration.Install.Installer[]
				{
					this.spiEntService,
					this.siEntService
				});
												  
		}



	}
}
