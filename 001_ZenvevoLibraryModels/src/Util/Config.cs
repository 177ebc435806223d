using Microsoft.Extensions.Configuration;

namespace Zenvevo.Library.Util
{
    /// <summary>
    /// Reads settings from the app's configuration (appsettings.json, environment variables).
    /// </summary>
    public class Config
    {
        private readonly IConfiguration configuration;

        public Config(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public string GetSetting(string key)
        {
            return configuration[key] ?? string.Empty;
        }
    }
}
