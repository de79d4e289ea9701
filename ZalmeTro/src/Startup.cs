/*
 * Sets up the web service. Services come first: the database context, controllers with camel-case
 * Newtonsoft JSON, SignalR, CORS and a Swagger document. Then comes the request pipeline. Requests
 * first pass a middleware that answers admin and Swagger paths with a 403 HTML page unless they
 * come from the server itself. Next, guest menu and call-waiter pages are served with values
 * filled into their HTML. Static files, routing, and the health, hub and controller endpoints come
 * last.
 */
using System;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ZalmeTro.Hubs;
using ZalmeTro.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Swashbuckle.AspNetCore.SwaggerUI;

namespace ZalmeTro;

public class Startup
{
    public static int Port { get; set; } = 5033;

    public Startup(IConfiguration configuration)
    {
        Configuration = configuration;
    }

    public IConfiguration Configuration { get; }

    /// <summary>
    /// Called by the host before Configure. It registers what the pipeline, hubs and controllers
    /// later resolve.
    /// </summary>
    public void ConfigureServices(IServiceCollection services)
    {
        string connection = Configuration.GetConnectionString("DefaultConnection");
        // База PostgreSQL продукта: строка подключения Npgsql (Host=…), имена таблиц и колонок в нижнем регистре.
        bool isPostgreSql = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connection }.ContainsKey("Host");
        // Example: "Host=db;Database=x" has a Host key and selects Npgsql, while
        // "Server=.;Database=x" has none and falls through to SQL Server. Builder key lookup
        // ignores case.
        if (isPostgreSql)
            services.AddDbContext<DatabaseContext>(options => options.UseNpgsql(connection).UseLowerCaseNamingConvention(), ServiceLifetime.Scoped);
        else
            services.AddDbContext<DatabaseContext>(options => options.UseSqlServer(connection), ServiceLifetime.Scoped);

        services.AddControllers()
            .AddNewtonsoftJson(options =>
            {
                // Controller JSON uses camelCase names; for example, a TableId property is written
                // as tableId.
                options.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            });
        services.AddHttpContextAccessor();
        services.AddSignalR();
        services.AddCors(options =>
        {
            options.AddPolicy("WaiterCors", builder =>
            {
                builder.SetIsOriginAllowed(_ => true)
                    .AllowAnyHeader()
                    .AllowAnyMethod()
                    .AllowCredentials();
            });
        });
        services.AddEndpointsApiExplorer();
        services.AddSwaggerGen(c =>
        {
            c.SwaggerDoc("v1", new OpenApiInfo
            {
                Title = "TeltaRexMultiService API",
                Version = "v1",
                Description = "REST-эндпоинты сервиса ZalmeTro: меню, заказы, столы, лицензии, гостевое QR-меню и настройки. Группировка — по смыслу маршрута."
            });
            // The XML documentation file is optional. Swagger still runs when no file named after
            // the assembly sits in the base directory. Controller-level summaries are left out.
            string xmlName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".xml";
            string xmlPath = Path.Combine(AppContext.BaseDirectory, xmlName);
            if (File.Exists(xmlPath))
                c.IncludeXmlComments(xmlPath, includeControllerXmlComments: false);
            // Tags come from the route, not from attributes. Actions are sorted by path within the
            // document.
            c.TagActionsBy(api => new[] { ResolveSwaggerTag(api.RelativePath) });
            c.OrderActionsBy(api => api.RelativePath);
        });
    }

    /// <summary>Группа вкладки Swagger по маршруту (без атрибута [Tags] — контракт API не меняется).</summary>
    private static string ResolveSwaggerTag(string relativePath)
    {
        // A null or empty route goes straight to the fallback group.
        if (string.IsNullOrEmpty(relativePath))
            return "Прочее";
        // Normalized, so "/API/Restaurant/AllMenu" and "api/restaurant/allmenu" get the same tag.
        string path = relativePath.TrimStart('/').ToLowerInvariant();

        if (path == "api/restaurant/guestmenuconfig" || path == "api/restaurant/guestmenulogo")
            return "Гостевое меню (настройки)";
        if (path.StartsWith("api/waiter/"))
            return "Авторизация и лицензии";
        if (path == "api/registration"
            || path == "api/restaurant/callwaiter"
            || path == "api/restaurant/getcallwaiter"
            || path == "api/restaurant/getneworder"
            || path == "api/restaurant/getallnote")
            return "Уведомления";
        if (path == "api/restaurant/reservations"
            || path == "api/restaurant/partners"
            || path == "api/restaurant/addreservation"
            || path == "api/restaurant/cancelreservation"
            || path == "api/restaurant/arrivereservation"
            || path == "api/restaurant/updatereservation")
            return "Бронирования";
        if (path.StartsWith("api/restaurant/stoplist") || path == "api/restaurant/addstoplist" || path == "api/restaurant/removestoplist")
            return "Стоп-лист";
        // The alltables/ prefix covers routes with parameters after it.
        if (path.StartsWith("api/restaurant/alltables/") || path == "api/restaurant/onetablestatus" || path == "api/restaurant/tablelayout" || path == "api/restaurant/tablegroups")
            return "Столы";
        if (path == "api/restaurant/allmenu"
            || path == "api/restaurant/allgoods"
            || path == "api/restaurant/allmodifiers"
            || path == "api/restaurant/ordersnote/positions")
            return "Меню и каталог";
        if (path == "api/restaurant/addlog")
            return "Диагностика";
        // Order matters here. "api/restaurant/ordersnote/positions" also starts with
        // "api/restaurant/order", but it was already tagged as menu above, so it never reaches
        // this group.
        if (path.StartsWith("api/restaurant/order")
            || path == "api/restaurant/addorder"
            || path == "api/restaurant/updateorder"
            || path == "api/restaurant/claimorder"
            || path == "api/restaurant/deleteorder"
            || path == "api/restaurant/addorderdetails"
            || path == "api/restaurant/replaceorderdetails"
            || path == "api/restaurant/deleteorderdetails"
            || path == "api/restaurant/readydishes"
            || path == "api/restaurant/issuedish"
            || path == "api/restaurant/kitchenready")
            return "Заказы";
        if (path == "api/saveoperation"
            || path == "api/savegood"
            || path == "api/savebarcode"
            || path == "api/saveprice"
            || path == "api/collectbarcode"
            || path == "api/getfilesforcheck"
            || path == "api/all"
            || path == "api/allbarcodes"
            || path == "api/partners"
            || path == "api/goodsbelowmin")
            return "Склад / Сканер";
        if (path == "api/objects" || path.StartsWith("api/user/") || path == "api/checksettings")
            return "Объекты и пользователи";

        // Any route not matched above, including new ones, lands in this group.
        return "Прочее";
    }

    public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
    {
        if (env.IsDevelopment())
            app.UseDeveloperExceptionPage();
        // Resolved once at startup and captured by the middleware below, so a changed
        // GuestMenuPage setting takes effect here only after a restart.
        string guestMenuPageFile = GuestMenuPageResolver.Resolve(env.WebRootPath, ServiceRuntimeSettings.Current.GuestMenuPage);

        // «Упс» для гостя на страницах админки — внутренняя (LAN) часть, гостям недоступна.
        app.Use(async (context, next) =>
        {
            // Trailing slashes are trimmed, so "/swagger/" and "/swagger" match alike. The root
            // "/" becomes an empty string and matches no rule.
            string p = (context.Request.Path.Value ?? string.Empty).TrimEnd('/');
            bool isAdmin = p.Equals("/guestmenu-settings", StringComparison.OrdinalIgnoreCase)
                || p.StartsWith("/guestmenu-settings/", StringComparison.OrdinalIgnoreCase)
                || p.StartsWith("/api/restaurant/guestmenuconfig/", StringComparison.OrdinalIgnoreCase)
                || p.StartsWith("/api/restaurant/guestmenulogo/", StringComparison.OrdinalIgnoreCase)
                || p.Equals("/guestmenu-settings.html", StringComparison.OrdinalIgnoreCase)
                || p.Equals("/guestmenu-settings.js", StringComparison.OrdinalIgnoreCase)
                || p.Equals("/api/restaurant/guestmenuconfig", StringComparison.OrdinalIgnoreCase)
                || p.Equals("/api/restaurant/guestmenulogo", StringComparison.OrdinalIgnoreCase);
            // The Swagger UI and its JSON share the /swagger prefix, so both are limited to local
            // requests.
            bool isSwagger = p.Equals("/swagger", StringComparison.OrdinalIgnoreCase) || p.StartsWith("/swagger/", StringComparison.OrdinalIgnoreCase);
            // This middleware is registered before static files and routing, so a refused request
            // never reaches the settings page files or the controllers.
            if ((isAdmin || isSwagger) && !IsLocalRequest(context))
            {
                context.Response.StatusCode = StatusCodes.Status403Forbidden;
                context.Response.ContentType = "text/html; charset=utf-8";
                await context.Response.WriteAsync(BuildOopsHtml());
                return;
            }
            await next();
        });

        app.Use(async (context, next) =>
        {
            // Only GET and HEAD are handled here. Other methods on these paths continue down the
            // pipeline.
            if (HttpMethods.IsGet(context.Request.Method) || HttpMethods.IsHead(context.Request.Method))
            {
                string path = context.Request.Path.Value ?? string.Empty;
                // Example: GET /guestmenu.html/7 redirects to /guestmenu/7. The false argument
                // makes it a temporary 302 redirect.
                Match pathTableMatch = Regex.Match(path, @"^/guestmenu\.html/(\d+)/?$", RegexOptions.IgnoreCase);
                if (pathTableMatch.Success)
                {
                    context.Response.Redirect("/guestmenu/" + pathTableMatch.Groups[1].Value, false);
                    return;
                }

                if (string.Equals(path, "/guestmenu.html", StringComparison.OrdinalIgnoreCase))
                {
                    // The query string keeps its leading "?", so /guestmenu.html?tableId=3 becomes
                    // /guestmenu?tableId=3.
                    string qs = context.Request.QueryString.HasValue
                        ? context.Request.QueryString.Value
                        : string.Empty;
                    context.Response.Redirect("/guestmenu" + qs, false);
                    return;
                }

                // Only numeric segments match, so /guestmenu/abc falls through to the next
                // middleware.
                Match guestPathMatch = Regex.Match(path, @"^/guestmenu/(\d+)/?$", RegexOptions.IgnoreCase);
                if (guestPathMatch.Success)
                    await WriteGuestMenuHtmlAsync(context, guestMenuPageFile, guestPathMatch.Groups[1].Value);
                else if (string.Equals(path, "/guestmenu", StringComparison.OrdinalIgnoreCase))
                    await WriteGuestMenuHtmlAsync(context, guestMenuPageFile);
                else if (string.Equals(path, "/callwaiter", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(path, "/callwaiter.html", StringComparison.OrdinalIgnoreCase))
                    await WriteCallWaiterHtmlAsync(context);
                else
                    await next();
            }
            else
            {
                await next();
            }
        });

        // Default and static files come after the guest middleware. Guest menu and call-waiter
        // routes are therefore served with substitution, never as raw files.
        app.UseDefaultFiles();
        app.UseStaticFiles();
        app.UseRouting();
        // Placed between UseRouting and UseEndpoints, where endpoint routing needs the policy to
        // apply to mapped endpoints.
        app.UseCors("WaiterCors");
        // Lets the hubs mapped below use the WebSocket transport.
        app.UseWebSockets();

        app.UseSwagger();
        app.UseSwaggerUI(c =>
        {
            c.SwaggerEndpoint("/swagger/v1/swagger.json", "TeltaRex API v1");
            c.DocumentTitle = "TeltaRex API";
            c.RoutePrefix = "swagger";
            c.DocExpansion(DocExpansion.List);
        });

        app.UseEndpoints(endpoints =>
        {
            // Plain liveness answer that touches neither the database nor a hub.
            endpoints.MapGet("/health/signalr", async context =>
            {
                context.Response.ContentType = "text/plain; charset=utf-8";
                await context.Response.WriteAsync("ok");
            });
            endpoints.MapHub<WaiterHub>("/hubs/waiter");
            endpoints.MapHub<GuestHub>("/hubs/guest");
            endpoints.MapControllers();
        });
    }

    /// <summary>Запрос с самого сервера: loopback или удалённый адрес совпадает с локальным.</summary>
    private static bool IsLocalRequest(HttpContext context)
    {
        ConnectionInfo connection = context.Connection;
        IPAddress remote = connection.RemoteIpAddress;
        // A request without a remote address counts as non-local, so admin paths are refused.
        if (remote == null)
            return false;
        if (IPAddress.IsLoopback(remote))
            return true;
        // Covers a browser on the server that uses the machine's LAN address. For example, remote
        // and local are both 10.0.0.5.
        IPAddress local = connection.LocalIpAddress;
        return local != null && remote.Equals(local);
    }

    private static async Task WriteCallWaiterHtmlAsync(HttpContext context)
    {
        string path = Path.Combine(context.RequestServices.GetRequiredService<IWebHostEnvironment>().WebRootPath, "callwaiter.html");
        if (!File.Exists(path))
        {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            context.Response.ContentType = "text/plain; charset=utf-8";
            await context.Response.WriteAsync("callwaiter.html not found.");
            return;
        }

        string html = await File.ReadAllTextAsync(path);
        string tableId = string.Empty;
        // Key lookup ignores case, so ?TableID=5 also matches. The first matching key wins.
        foreach (string key in context.Request.Query.Keys)
        {
            if (string.Equals(key, "tableId", StringComparison.OrdinalIgnoreCase))
            {
                tableId = context.Request.Query[key];
                break;
            }
        }

        // The value is HTML-encoded before insertion, so input such as <b> shows as text. A
        // missing tableId replaces the placeholder with an empty string.
        html = html.Replace("{tableId}", WebUtility.HtmlEncode(tableId));
        context.Response.ContentType = "text/html; charset=utf-8";
        await context.Response.WriteAsync(html);
    }

    /// <summary>
    /// HTML страницы гостевого меню с подстановкой <c>window.__GUEST_OBJECT_ID</c> / <c>window.__GUEST_TABLE_ID</c>
    /// из пути (<c>/guestmenu/{table}</c>) или query.
    /// </summary>
    private static async Task WriteGuestMenuHtmlAsync(HttpContext context, string fileName, string? tableIdFromPath = null)
    {
        // fileName is the page resolved at startup, looked up under the web root.
        string path = Path.Combine(context.RequestServices.GetRequiredService<IWebHostEnvironment>().WebRootPath, fileName);
        if (!File.Exists(path))
        {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            context.Response.ContentType = "text/plain; charset=utf-8";
            await context.Response.WriteAsync(fileName + " not found. Deploy the wwwroot folder next to the application (same as callwaiter.html).");
            return;
        }

        string html = await File.ReadAllTextAsync(path);
        try
        {
            int objectGuestMenu = ServiceRuntimeSettings.Current.ObjectGuestMenu;
            // Replacements match exact literal statements in the page. If the page text differs,
            // nothing is replaced and the page keeps its own defaults.
            html = html.Replace("window.__GUEST_OBJECT_ID = 1;",
                $"window.__GUEST_OBJECT_ID = {objectGuestMenu};");
            html = html.Replace("var DEFAULT_OBJECT_ID = 1;",
                $"var DEFAULT_OBJECT_ID = {objectGuestMenu};");

            int tableId = 0;
            // A positive id in the path takes precedence. Otherwise the first tableId query key
            // holding a positive integer is used, else 0. Example: /guestmenu/0?tableId=4 gives 4,
            // and /guestmenu?tableId=-2 gives 0.
            if (!string.IsNullOrEmpty(tableIdFromPath) && int.TryParse(tableIdFromPath, out int t) && t > 0)
            {
                tableId = t;
            }
            else
            {
                foreach (string key in context.Request.Query.Keys)
                {
                    if (string.Equals(key, "tableId", StringComparison.OrdinalIgnoreCase)
                        && int.TryParse(context.Request.Query[key], out int t2) && t2 > 0)
                    {
                        tableId = t2;
                        break;
                    }
                }
            }

            // Table id 0 is still written into the page, so the script always sees a number.
            html = html.Replace("window.__GUEST_TABLE_ID = 0;",
                $"window.__GUEST_TABLE_ID = {tableId};");
        }
        catch
        {
        }

        context.Response.ContentType = "text/html; charset=utf-8";
        await context.Response.WriteAsync(html);
    }

    /// <summary>
    /// Страница «Упс» для подменю администратора / swagger — внутренняя
    /// (LAN) часть сервиса, гостям недоступна.
    /// </summary>
    private static string BuildOopsHtml()
    {
        // Fixed page with no request data in it, returned for every refused admin or Swagger
        // request.
        return """
               <!doctype html>
               <html lang="ru">
               <head>
                 <meta charset="utf-8">
                 <meta name="viewport" content="width=device-width,initial-scale=1">
                 <title>Упс</title>
                 <style>
                   html,body{height:100%;margin:0;font-family:system-ui,-apple-system,Segoe UI,Roboto,Arial,sans-serif;background:#0f172a;color:#e2e8f0;}
                   .wrap{min-height:100%;display:grid;place-items:center;padding:24px;}
                   .card{max-width:460px;background:#111827;border:1px solid #1f2937;border-radius:18px;padding:32px 28px 26px;text-align:center;box-shadow:0 30px 60px -20px rgba(0,0,0,.5);}
                   .emoji{font-size:56px;line-height:1;margin-bottom:14px;animation:wobble 2s ease-in-out infinite;}
                   @keyframes wobble{0%,100%{transform:rotate(0deg)}20%{transform:rotate(-10deg)}40%{transform:rotate(10deg)}60%{transform:rotate(-6deg)}80%{transform:rotate(6deg)}}
                   h1{font-size:24px;margin:0 0 12px;color:#f8fafc;letter-spacing:-.02em;}
                   p{margin:0;color:#94a3b8;font-size:15px;line-height:1.6;}
                   code{display:inline-block;margin-top:10px;background:#0b1220;border:1px solid #1f2937;border-radius:8px;padding:6px 10px;font-size:13px;color:#cbd5e1;}
                 </style>
               </head>
               <body>
                 <div class="wrap">
                   <div class="card">
                     <div class="emoji">🧑‍🍳</div>
                     <h1>Кажется, вы свернули не туда</h1>
                     <p>Это кухня, а не гостевой зал.<br><br>Эта страница доступна только локально на сервере.<br><br></p>
                   </div>
                 </div>
               </body>
               </html>
               """;
    }
}
