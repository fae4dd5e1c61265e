using System.ServiceProcess;

namespace C2P_CronJob
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Only this service is hosted in the process; ServiceBase.Run blocks until it stops.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new C2P_service() 
			};
            ServiceBase.Run(ServicesToRun);
        }

    }
}
