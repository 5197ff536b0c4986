// Stand-in for Katana's IAppBuilder and its UseCors / UseWebApi extensions: it only records what
// the startup class asks for, and WebApp.Start serves it.
using System.Web.Http;
using Microsoft.Owin.Cors;

namespace Owin
{
    /// <summary>
    /// What a startup class configures in its Configuration method.
    /// </summary>
    public interface IAppBuilder
    {
    }

    internal class AppBuilder : IAppBuilder
    {
        internal CorsOptions Cors { get; set; }

        internal HttpConfiguration WebApiConfiguration { get; set; }
    }

    public static class AppBuilderExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            ((AppBuilder)app).Cors = options;
            return app;
        }

        public static IAppBuilder UseWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            ((AppBuilder)app).WebApiConfiguration = configuration;
            return app;
        }
    }
}

namespace Microsoft.Owin.Cors
{
    /// <summary>
    /// Stand-in for Katana's CORS options: AllowAll is the only policy, any origin, method and header.
    /// </summary>
    public class CorsOptions
    {
        public static CorsOptions AllowAll { get; } = new CorsOptions();
    }
}
