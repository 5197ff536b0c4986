// Stand-in for Katana's self-host (Microsoft.Owin.Hosting.WebApp): it listens with
// System.Net.HttpListener and hands each request to Web API's own HttpServer.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Owin;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        /// <summary>
        /// Runs TStartup's Configuration(IAppBuilder) and serves its Web API configuration at url
        /// until the returned object is disposed.
        /// </summary>
        public static IDisposable Start<TStartup>(string url)
        {
            var app = new AppBuilder();
            typeof(TStartup).GetMethod("Configuration").Invoke(Activator.CreateInstance<TStartup>(), new object[] { app });
            var host = new Host(app, url.EndsWith("/") ? url : url + "/");
            return host;
        }

        private sealed class Host : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly HttpServer _server;
            private readonly HttpMessageInvoker _invoker;
            private readonly AppBuilder _app;

            internal Host(AppBuilder app, string prefix)
            {
                _app = app;
                // If the startup never calls UseWebApi, WebApiConfiguration stays null and
                // HttpServer throws ArgumentNullException here, so Start fails in this stub;
                // Katana itself starts and answers each request with 404.
                _server = new HttpServer(app.WebApiConfiguration);
                _invoker = new HttpMessageInvoker(_server, false);
                _listener.Prefixes.Add(prefix);
                _listener.Start();
                Task.Run(Listen);
            }

            private async Task Listen()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) when (!_listener.IsListening) { return; }
                    var _ = Task.Run(() => Serve(context));
                }
            }

            private async Task Serve(HttpListenerContext context)
            {
                var listenerRequest = context.Request;
                var listenerResponse = context.Response;
                try
                {
                    string origin = listenerRequest.Headers["Origin"];
                    if (_app.Cors != null && origin != null)
                    {
                        listenerResponse.AddHeader("Access-Control-Allow-Origin", origin);
                        if (listenerRequest.HttpMethod == "OPTIONS" && listenerRequest.Headers["Access-Control-Request-Method"] != null)
                        {
                            listenerResponse.AddHeader("Access-Control-Allow-Methods", listenerRequest.Headers["Access-Control-Request-Method"]);
                            string headers = listenerRequest.Headers["Access-Control-Request-Headers"];
                            if (headers != null) listenerResponse.AddHeader("Access-Control-Allow-Headers", headers);
                            listenerResponse.StatusCode = 200;
                            listenerResponse.ContentLength64 = 0;
                            return;
                        }
                    }

                    var request = new HttpRequestMessage(new HttpMethod(listenerRequest.HttpMethod), listenerRequest.Url);
                    if (listenerRequest.HasEntityBody)
                        request.Content = new StreamContent(listenerRequest.InputStream);
                    foreach (string name in listenerRequest.Headers)
                    {
                        string[] values = listenerRequest.Headers.GetValues(name);
                        if (!request.Headers.TryAddWithoutValidation(name, values))
                            request.Content?.Headers.TryAddWithoutValidation(name, values);
                    }

                    using (HttpResponseMessage response = await _invoker.SendAsync(request, CancellationToken.None))
                    {
                        byte[] body = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync();
                        listenerResponse.StatusCode = (int)response.StatusCode;
                        if (response.ReasonPhrase != null) listenerResponse.StatusDescription = response.ReasonPhrase;
                        var headers = response.Headers.AsEnumerable();
                        if (response.Content != null) headers = headers.Concat(response.Content.Headers);
                        foreach (var header in headers.Where(h => h.Key != "Content-Length" && h.Key != "Transfer-Encoding"))
                            listenerResponse.AddHeader(header.Key, string.Join(", ", header.Value));
                        listenerResponse.ContentLength64 = body.Length;
                        await listenerResponse.OutputStream.WriteAsync(body, 0, body.Length);
                    }
                }
                catch (Exception)
                {
                    listenerResponse.StatusCode = 500;
                }
                finally
                {
                    listenerResponse.Close();
                }
            }

            public void Dispose()
            {
                _listener.Stop();
                _listener.Close();
                _invoker.Dispose();
                _server.Dispose();
            }
        }
    }
}
