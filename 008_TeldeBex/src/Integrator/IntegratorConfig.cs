using System.Collections.Generic;

namespace TeldeBex.Integrator
{
    /// <summary>
    /// The integrator settings FormIntegratorSetting saves: the active integrator and one entry
    /// per integrator type.
    /// </summary>
    public class IntegratorConfig
    {
        public IntegratorType ActiveIntegrator { get; set; }
        public List<ProviderSetting> Providers { get; set; } = new List<ProviderSetting>();
    }

    /// <summary>
    /// One integrator's account. ServiceUrl, when not empty, is the base address its client calls
    /// instead of the address in the client's code.
    /// </summary>
    public class ProviderSetting
    {
        public IntegratorType Type { get; set; }
        public string ServiceUrl { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string SecretKey { get; set; }
        public string ApiKey { get; set; }
        public string MeslekMensubuKey { get; set; }
        public string IdentityNumber { get; set; }
        public string FirmNo { get; set; }
        public string PeriodNo { get; set; }
    }
}
