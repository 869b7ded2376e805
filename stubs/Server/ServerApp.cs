// Stand-in for the app's backend, which is not part of this repo: the REST API under api/v1 that the
// generated IxtaTia client and the image calls talk to, and the OAuth2 sign-in server (connect/token,
// account registration and mails). Data lives in memory, in one Store per server instance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using SolviRo.Foodmanager;

namespace Foodmanager.Server
{
    public static class ServerApp
    {
        /// <summary>
        /// Builds the server, not yet started. Configuration: TokenLifetimeSeconds (default 3600),
        /// LicenseVersion (the current terms, default "1.0").
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            // No file watching for configuration, so tests may start many servers in one process.
            var builder = WebApplication.CreateBuilder(new[] { "--hostBuilder:reloadConfigOnChange=false" }.Concat(args).ToArray());
            var config = builder.Configuration;
            var eanFile = Path.Combine(AppContext.BaseDirectory, "eandata.json");
            var eanProducts = JsonConvert.DeserializeObject<List<EanProductDataModel>>(File.ReadAllText(eanFile));

            builder.Services.AddSingleton(new Store(config.GetValue("TokenLifetimeSeconds", 3600),
                config.GetValue("LicenseVersion", "1.0"), eanProducts));

            var app = builder.Build();
            AccountEndpoints.Map(app);
            FridgeEndpoints.Map(app);
            FoodEndpoints.Map(app);
            return app;
        }
    }
}
