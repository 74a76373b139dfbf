// Stand-in for the update server: serves the files of a folder over HTTP on 127.0.0.1, with Range
// requests. Reached only through a proxy setting: http_proxy=http://127.0.0.1:PORT.
// Usage: dotnet run --project stubs/Cdn -- FOLDER PORT
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;

namespace Cdn
{
    public static class CdnServer
    {
        public static void Main(string[] args)
        {
            WebApplication app = Start(args[0], int.Parse(args[1]));
            Console.WriteLine("Serving " + Path.GetFullPath(args[0]) + " on " + string.Join(", ", app.Urls));
            app.WaitForShutdown();
        }

        /// <summary>
        /// Starts serving the folder; port 0 takes a free port, which app.Urls then names.
        /// </summary>
        public static WebApplication Start(string folder, int port)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            WebApplication app = builder.Build();
            StaticFileOptions options = new StaticFileOptions();
            options.FileProvider = new PhysicalFileProvider(Path.GetFullPath(folder));
            options.ServeUnknownFileTypes = true;
            app.UseStaticFiles(options);
            app.Start();
            return app;
        }
    }
}
