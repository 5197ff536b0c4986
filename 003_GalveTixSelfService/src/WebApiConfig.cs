/*
 * Builds the HttpConfiguration with attribute routes first, then two convention routes that are
 * tried in registration order.
 */
using System.Web.Http;

namespace GalveTix.SelfService
{
    public static class WebApiConfig
    {
        public static HttpConfiguration Register()
        {
            var config = new HttpConfiguration();

            SetupRoutes(config);
            return config;
        }

        /// <summary>
        /// Sets up the routes.
        /// </summary>
        public static void SetupRoutes(HttpConfiguration config)
        {
            // This is needed for the [Route] attribute on SignController; without it,
            // "sign/selfservice" is matched only by the convention routes.
            config.MapHttpAttributeRoutes();

            // For example, "Sign/SelfService" selects SignController and its SelfService action,
            // with id left out.
            config.Routes.MapHttpRoute(
               name: "RestAPI",
               routeTemplate: "{controller}/{action}/{id}",
               defaults: new { id = RouteParameter.Optional }
           );

            // A bare path such as "/sign" selects the controller, and the action is chosen by HTTP
            // method.
            config.Routes.MapHttpRoute(
           name: "Post",
           routeTemplate: "{controller}",
           defaults: new { id = RouteParameter.Optional }
       );
        }

    }
}
