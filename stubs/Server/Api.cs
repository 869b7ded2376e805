// Stand-in for the app's backend: request plumbing shared by all endpoints (bearer check, query and
// JSON body reading with Newtonsoft, as the client writes them, and the answers).
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace Foodmanager.Server
{
    /// <summary>
    /// An answer with a status of 400 or more; the body (if any) is written as JSON.
    /// </summary>
    public class ApiError : Exception
    {
        public ApiError(int status, object body = null)
        {
            Status = status;
            Body = body;
        }

        public int Status { get; }

        public object Body { get; }
    }

    /// <summary>
    /// One request as an endpoint sees it: the store, the signed-in user, the query and the body.
    /// </summary>
    public class Call
    {
        private readonly HttpRequest _request;

        public Call(HttpRequest request, Store store, byte[] body)
        {
            _request = request;
            Store = store;
            Body = body;
        }

        public Store Store { get; }

        public User User { get; set; }

        public byte[] Body { get; }

        public string Text => Encoding.UTF8.GetString(Body);

        public string Query(string name)
        {
            var value = _request.Query[name].ToString();
            return value.Length == 0 ? null : value;
        }

        public Guid? QueryGuid(string name) => Parse(name, Guid.Parse);

        public int? QueryInt(string name) => Parse(name, s => int.Parse(s, CultureInfo.InvariantCulture));

        public bool? QueryBool(string name) => Parse(name, bool.Parse);

        public DateTime? QueryDate(string name) =>
            Parse(name, s => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));

        public T Read<T>() where T : class => JsonConvert.DeserializeObject<T>(Text) ?? throw new ApiError(400);

        /// <summary>
        /// An absolute link to this server, built from the request's own scheme and host.
        /// </summary>
        public string Url(string pathAndQuery) => $"{_request.Scheme}://{_request.Host}{_request.PathBase}/{pathAndQuery}";

        private T? Parse<T>(string name, Func<string, T> parse) where T : struct
        {
            var value = Query(name);
            try
            {
                return value == null ? null : parse(value);
            }
            catch (FormatException)
            {
                throw new ApiError(400);
            }
        }
    }

    public static class Api
    {
        public static IResult Json(object value, int status = 200) =>
            Results.Content(JsonConvert.SerializeObject(value), "application/json", null, status);

        /// <summary>
        /// The answer of a void operation: 200 with an empty body.
        /// </summary>
        public static IResult Done => Results.Ok();

        public static IResult Image(byte[] bytes) =>
            bytes == null ? throw new ApiError(404) : Results.Bytes(bytes, bytes.Length > 3 && bytes[1] == 'P' && bytes[2] == 'N' ? "image/png" : "image/jpeg");

        public static T Copy<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));

        /// <summary>
        /// Maps one action. The body is read first; the handler then runs under the store's lock,
        /// after the bearer check unless the action is anonymous.
        /// </summary>
        public static void Map(WebApplication app, string verbs, string path, Func<Call, IResult> handler, bool anonymous = false)
        {
            var store = app.Services.GetRequiredService<Store>();
            app.MapMethods(path, verbs.Split(','), async context =>
            {
                var body = new MemoryStream();
                await context.Request.Body.CopyToAsync(body);
                IResult result;
                try
                {
                    lock (store)
                    {
                        var call = new Call(context.Request, store, body.ToArray());
                        if (!anonymous)
                        {
                            call.User = store.Authenticate(context.Request.Headers.Authorization.ToString()) ?? throw new ApiError(401);
                        }

                        result = handler(call);
                    }
                }
                catch (ApiError e)
                {
                    result = e.Body == null ? Results.StatusCode(e.Status) : Json(e.Body, e.Status);
                }
                catch (JsonException)
                {
                    result = Results.StatusCode(400);
                }

                await result.ExecuteAsync(context);
            });
        }

        /// <summary>
        /// 400 with the model's validation errors unless the model is valid.
        /// </summary>
        public static T Valid<T>(T model) where T : SolviRo.Common.GalnotoModel =>
            model.IsValid ? model : throw new ApiError(400, model.ValidationErrors);
    }
}
