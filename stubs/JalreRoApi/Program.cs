// Stand-in for the JalreRo REST API and its SignalR hub, which cannot be had here.
// An ASP.NET Core app on 127.0.0.1 that holds its state in memory (loaded from seed.json at start),
// issues bearer tokens for the seeded users at POST /token, serves every POST /api/{Area}/{Action}
// route that the app's API client calls by doing the work on that state, tells each location's group
// on /hubs/warehousing when a pick list or an outbound shipment changes, and serves shipment pictures at /files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace JalreRoApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>Builds the stand-in; the caller adds its URL and runs or starts it.</summary>
        public static WebApplication Build(string[] args, string seedPath = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSingleton(new ApiState(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json")));
            builder.Services.AddSignalR();
            var app = builder.Build();
            var state = app.Services.GetRequiredService<ApiState>();
            var hub = app.Services.GetRequiredService<IHubContext<WarehousingHub>>();

            app.Use(async (context, next) =>
            {
                if (context.Request.Path != "/token" && Authenticate(state, context) == null)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                await next();
            });

            app.MapPost("/token", async context =>
            {
                var form = await context.Request.ReadFormAsync();
                User user;
                lock (state)
                    user = state.Data.Users.FirstOrDefault(x => x.UserName == form["username"] && x.Password == form["password"]);
                if (form["grant_type"] != "password" || user == null)
                {
                    context.Response.StatusCode = StatusCodes.Status400BadRequest;
                    await context.Response.WriteAsync("{\"error\":\"invalid_grant\"}");
                    return;
                }
                var token = new OAuthToken { AccessToken = Guid.NewGuid().ToString("N"), TokenType = "bearer", ExpiresIn = state.Data.TokenLifetimeSeconds };
                lock (state)
                    state.Sessions[token.AccessToken] = new Session { User = user, Expires = DateTimeOffset.UtcNow.AddSeconds(state.Data.TokenLifetimeSeconds) };
                await WriteJsonAsync(context, token);
            });

            app.MapPost("/api/{area}/{action}", async context =>
            {
                var route = context.Request.RouteValues["area"] + "/" + context.Request.RouteValues["action"];
                if (!Routes.All.TryGetValue(route, out var handler))
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    return;
                }
                var call = new ApiCall(state, context, Authenticate(state, context), await new StreamReader(context.Request.Body).ReadToEndAsync());
                object result;
                lock (state)
                    result = handler(call);
                foreach (var (locationId, method, payload) in call.Notifications)
                    await hub.Clients.Group(WarehousingHub.GroupName(locationId)).SendAsync(method, payload);
                await WriteJsonAsync(context, result);
            });

            app.MapGet("/files/{name}", async context =>
            {
                byte[] bytes;
                lock (state)
                    state.Files.TryGetValue((string)context.Request.RouteValues["name"], out bytes);
                if (bytes == null)
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    return;
                }
                context.Response.ContentType = "image/jpeg";
                await context.Response.Body.WriteAsync(bytes);
            });

            app.MapHub<WarehousingHub>("/hubs/warehousing");
            return app;
        }

        static User Authenticate(ApiState state, HttpContext context)
        {
            var header = context.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7) : context.Request.Query["access_token"].ToString();
            lock (state)
                return state.Sessions.TryGetValue(token, out var session) && session.Expires > DateTimeOffset.UtcNow ? session.User : null;
        }

        static Task WriteJsonAsync(HttpContext context, object value)
        {
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(value == null ? "" : JsonConvert.SerializeObject(value));
        }
    }

    /// <summary>The warehousing hub: a client joins its location's group and hears what changes there.</summary>
    public class WarehousingHub : Hub
    {
        public static string GroupName(long companyLocationId) => "location-" + companyLocationId;

        public Task JoinLocation(long companyLocationId) => Groups.AddToGroupAsync(Context.ConnectionId, GroupName(companyLocationId));
    }

    /// <summary>One API call: its query values, its JSON body, its user, and the hub messages it leaves.</summary>
    public class ApiCall
    {
        readonly HttpContext _context;
        readonly string _body;

        public ApiCall(ApiState state, HttpContext context, User user, string body)
        {
            State = state;
            _context = context;
            User = user;
            _body = body;
        }

        public ApiState State { get; }
        public User User { get; }
        public List<(long, string, object)> Notifications { get; } = new List<(long, string, object)>();
        public string BaseUrl => _context.Request.Scheme + "://" + _context.Request.Host;

        public string Text(string name) => _context.Request.Query[name].FirstOrDefault();
        public long? Long(string name) => long.TryParse(Text(name), out var value) ? value : (long?)null;
        public int? Int(string name) => int.TryParse(Text(name), out var value) ? value : (int?)null;
        public bool Flag(string name) => Text(name) == "true";
        public DateTimeOffset? Date(string name) => DateTimeOffset.TryParse(Text(name), out var value) ? value : (DateTimeOffset?)null;
        public IEnumerable<T> Enums<T>(string name) where T : struct => _context.Request.Query[name].Select(x => Enum.Parse<T>(x));
        public T Body<T>() => string.IsNullOrEmpty(_body) ? default(T) : JsonConvert.DeserializeObject<T>(_body);

        public void Notify(long companyLocationId, string method, object payload) => Notifications.Add((companyLocationId, method, payload));
    }
}
