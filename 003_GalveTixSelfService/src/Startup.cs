/*
 * OWIN entry point that builds the Web API configuration and puts CORS in front of it.
 */
using Owin;
using System.Web.Http;
using GalveTix.SelfService;
using Microsoft.Owin.Cors;

namespace GalveTix.SelfService
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            HttpConfiguration config = WebApiConfig.Register();
            /* we need to allow for appropriate cors requests */
            app.UseCors(CorsOptions.AllowAll);

            // Registered after UseCors, so CORS handling runs earlier in the pipeline than Web
            // API.
            app.UseWebApi(config);
        }
    }
}
