using System.Threading;
using Microsoft.Owin.Hosting;

namespace GalveTix.SelfService
{
    /// <summary>
    /// Serves Startup on http://localhost:9000/ until the process is stopped.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            using (WebApp.Start<Startup>("http://localhost:9000/"))
            {
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
