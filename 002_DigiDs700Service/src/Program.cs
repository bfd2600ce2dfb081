using System.ServiceProcess;

namespace DigiDs700Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new DigiDs700Service()
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
