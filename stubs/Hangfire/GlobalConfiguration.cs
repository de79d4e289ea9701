// Stand-in for Hangfire.GlobalConfiguration (Hangfire.Core, Hangfire.SqlServer): configuration calls are accepted and do nothing.
namespace Hangfire
{
    public interface IGlobalConfiguration
    {
    }

    public class GlobalConfiguration : IGlobalConfiguration
    {
        public static IGlobalConfiguration Configuration { get; } = new GlobalConfiguration();
    }

    public static class GlobalConfigurationExtensions
    {
        public static IGlobalConfiguration UseSimpleAssemblyNameTypeSerializer(this IGlobalConfiguration configuration)
        {
            return configuration;
        }

        public static IGlobalConfiguration UseRecommendedSerializerSettings(this IGlobalConfiguration configuration)
        {
            return configuration;
        }

        /// <summary>No storage is kept: the jobs live in process memory.</summary>
        public static IGlobalConfiguration UseSqlServerStorage(this IGlobalConfiguration configuration, string nameOrConnectionString)
        {
            return configuration;
        }
    }
}
