using System;
using System.IO;

namespace EnterpriseApplications.Tests
{
    static class TeldeBexDomain
    {
        // A worker in an AppDomain of its own that reads TeldeBex's App.config, as the program does. EF builds
        // DBEntities' model once per domain, and Mono fails on creating a domain after unloading one, so each
        // stays until the run ends.
        public static T Create<T>(string name) where T : MarshalByRefObject
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "EnterpriseApplications.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(root, "008_TeldeBex", "App.config") };
            AppDomain domain = AppDomain.CreateDomain(name, null, setup);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }
    }
}
