// Stand-in for the Renvifen service on http://localhost:8081: its password-grant token endpoint
// and its self-service data endpoint. It is not the real service: its users come from data.json,
// its tokens live in memory, and the self-service data it answers is the posted request itself.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

static class Renvifen
{
    public const int Port = 8081;

    static readonly ConcurrentDictionary<string, string> Tokens = new();

    public static void Map(WebApplication app, JsonArray users)
    {
        var renvifen = app.MapGroup("/").RequireHost("*:" + Port);

        renvifen.MapPost("/oauth/token", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            var known = users.Any(u => (string)u["username"] == form["username"] && (string)u["password"] == form["password"]);
            if (form["grant_type"] != "password" || !known)
                return Reply.Json(400, new { error = "invalid_grant" });
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = form["username"];
            return Reply.Json(200, new { access_token = token });
        });

        renvifen.MapPost("/api/docusign/selfservice", async (HttpRequest request) =>
        {
            var header = request.Headers.Authorization.ToString();
            var token = header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..] : "";
            if (!Tokens.ContainsKey(token))
                return Reply.Json(401, new { error = "invalid_token" });
            JsonNode selfService;
            try { selfService = await JsonNode.ParseAsync(request.Body); }
            catch (JsonException e) { return Reply.Json(200, new { ErrorCode = 1, Message = "The request is not JSON: " + e.Message }); }
            if (selfService?["Documents"] is not JsonArray { Count: > 0 })
                return Reply.Json(200, new { ErrorCode = 1, Message = "The request has no documents." });
            if (selfService["Recipients"] is not JsonArray { Count: > 0 })
                return Reply.Json(200, new { ErrorCode = 1, Message = "The request has no recipients." });
            return Reply.Json(200, new { ErrorCode = 0, ResultData = new { EnvelopeData = selfService } });
        });
    }
}
