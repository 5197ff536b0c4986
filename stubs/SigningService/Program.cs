// Stand-in for the signing service's REST API v2 (OAuth2 password grant, token revocation,
// login information and envelope creation), served over HTTPS on https://localhost:8443.
// It is not the real service: it keeps its accounts, users and tokens in data.json beside it,
// checks each envelope the way the library's callers rely on, and keeps the envelopes it accepts
// in memory. The same program serves the Renvifen stand-in (Renvifen.cs) on http://localhost:8081.
using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

var certDir = args.Length > 0 ? args[0] : "certs";
var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
var tokens = new ConcurrentDictionary<string, string>(data["tokens"].AsObject().Select(t => KeyValuePair.Create(t.Key, (string)t.Value)));
var envelopes = new ConcurrentDictionary<string, JsonDocument>();
var accounts = data["accounts"].AsArray();

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(k =>
{
    var cert = X509Certificate2.CreateFromPemFile(Path.Combine(certDir, "localhost.crt"), Path.Combine(certDir, "localhost.key"));
    k.ListenLocalhost(8443, l => l.UseHttps(cert));
    k.ListenLocalhost(Renvifen.Port);
});
var app = builder.Build();

JsonObject UserOf(string email) => accounts.SelectMany(a => a["users"].AsArray()).FirstOrDefault(u => (string)u["email"] == email)?.AsObject();
bool Member(JsonNode account, string email) => account["users"].AsArray().Any(u => (string)u["email"] == email);
string BearerUser(HttpRequest request)
{
    var header = request.Headers.Authorization.ToString();
    var token = header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..] : null;
    return token != null && tokens.TryGetValue(token, out var email) ? email : null;
}
IResult AuthFailed(string message) => Reply.Json(401, new { errorCode = "USER_AUTHENTICATION_FAILED", message });
IResult Invalid(string code, string message) => Reply.Json(400, new { errorCode = code, message });

var api = app.MapGroup("/restapi/{v}").RequireHost("*:8443");

api.MapPost("/oauth2/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var user = UserOf(form["username"]);
    if (form["grant_type"] != "password" || !data["integratorKeys"].AsArray().Any(k => (string)k == form["client_id"]))
        return Reply.Json(400, new { error = "invalid_grant", error_description = "unknown_client_or_grant_type" });
    if (user == null || (string)user["password"] != form["password"])
        return Reply.Json(400, new { error = "invalid_grant", error_description = "invalid_username_or_password" });
    var token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    tokens[token] = (string)user["email"];
    return Reply.Json(200, new { access_token = token, token_type = "bearer", scope = "api" });
});

api.MapPost("/oauth2/revoke", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    return tokens.TryRemove(form["token"].ToString(), out _)
        ? Reply.Bytes(200, "text/plain", [])
        : Reply.Json(400, new { error = "invalid_request", error_description = "token_not_found" });
});

api.MapGet("/login_information", (HttpRequest request, string v) =>
{
    var email = BearerUser(request);
    if (email == null) return AuthFailed("The bearer token is missing, unknown or revoked.");
    var user = UserOf(email);
    // This stub marks every account of the user with isDefault "true", whereas the real login
    // information marks only the user's default account that way.
    var loginAccounts = accounts.Where(a => Member(a, email)).Select(a => new
    {
        name = (string)a["name"],
        accountId = (string)a["accountId"],
        baseUrl = $"https://{request.Host}/restapi/{v}/accounts/{a["accountId"]}",
        isDefault = "true",
        userName = (string)user["userName"],
        userId = (string)user["userId"],
        email,
        siteDescription = (string)a["siteDescription"]
    });
    return Reply.Json(200, new { loginAccounts });
});

api.MapPost("/accounts/{accountId}/envelopes", async (HttpRequest request, string accountId) =>
{
    var account = accounts.FirstOrDefault(a => (string)a["accountId"] == accountId);
    var email = BearerUser(request);
    if (email == null || account == null || !Member(account, email))
        return AuthFailed("The bearer token's user is not a member of account " + accountId + ".");
    string actAs = request.Headers["X-DocuSign-Act-As-User"];
    if (actAs != null && !Member(account, actAs))
        return AuthFailed("The user to act as is not a member of account " + accountId + ".");

    var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
    using var buffer = new MemoryStream();
    await request.Body.CopyToAsync(buffer);
    var parts = Multipart.Parse(buffer.ToArray(), boundary);
    var jsonPart = parts.FirstOrDefault(p => p.Headers.Contains("application/json"));
    if (jsonPart == null) return Invalid("INVALID_REQUEST_BODY", "The request has no JSON part.");
    JsonDocument envelope;
    try { envelope = JsonDocument.Parse(jsonPart.Body, new JsonDocumentOptions { AllowDuplicateProperties = false }); }
    catch (JsonException e) { return Invalid("INVALID_REQUEST_BODY", "The JSON part does not parse: " + e.Message); }

    var problem = Envelopes.Check(envelope.RootElement, parts, account);
    if (problem != null) return Invalid(problem.Value.Code, problem.Value.Message);

    var id = Guid.NewGuid().ToString();
    envelopes[id] = envelope;
    // This stub always reports the new envelope as "sent", whatever status the posted envelope
    // asks for; the real API answers "created" for an envelope saved as a draft.
    return Reply.Json(201, new { envelopeId = id, uri = "/envelopes/" + id, statusDateTime = DateTime.UtcNow.ToString("o"), status = "sent" });
});

Renvifen.Map(app, data["renvifenUsers"].AsArray());
app.Run();

/// <summary>
/// Replies as ASP.NET Core does by default: a body goes out chunked, with no Content-Length header.
/// </summary>
static class Reply
{
    public static IResult Json(int status, object value) =>
        Bytes(status, "application/json", JsonSerializer.SerializeToUtf8Bytes(value));

    public static IResult Bytes(int status, string contentType, byte[] body) => new BodyResult(status, contentType, body);

    sealed class BodyResult(int status, string contentType, byte[] body) : IResult
    {
        public Task ExecuteAsync(HttpContext context)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            return context.Response.Body.WriteAsync(body).AsTask();
        }
    }
}

/// <summary>
/// One part of a multipart body. Its headers may end in LF or CRLF.
/// </summary>
record Part(string Headers, byte[] Body)
{
    public string DocumentId => Regex.Match(Headers, @"documentId=([^;\s]+)").Groups[1].Value;
}

static class Multipart
{
    public static List<Part> Parse(byte[] body, string boundary)
    {
        var parts = new List<Part>();
        var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
        var starts = new List<int>();
        for (int i = body.AsSpan().IndexOf(delimiter); i >= 0;)
        {
            starts.Add(i);
            int next = body.AsSpan(i + delimiter.Length).IndexOf(delimiter);
            i = next < 0 ? -1 : i + delimiter.Length + next;
        }
        for (int n = 0; n + 1 < starts.Count; n++)
        {
            int from = starts[n] + delimiter.Length, to = starts[n + 1];
            // The line break before the next delimiter belongs to the delimiter.
            if (to > from && body[to - 1] == '\n') to--;
            if (to > from && body[to - 1] == '\r') to--;
            var segment = body.AsSpan(from, to - from);
            int headerEnd = FindBlankLine(segment, out int bodyStart);
            if (headerEnd < 0) continue;
            parts.Add(new Part(Encoding.UTF8.GetString(segment[..headerEnd]), segment[bodyStart..].ToArray()));
        }
        return parts;
    }

    static int FindBlankLine(ReadOnlySpan<byte> segment, out int bodyStart)
    {
        for (int i = 0; i < segment.Length; i++)
        {
            if (segment[i] != '\n') continue;
            int j = i + 1;
            if (j < segment.Length && segment[j] == '\r') j++;
            if (j < segment.Length && segment[j] == '\n')
            {
                bodyStart = j + 1;
                return i;
            }
        }
        bodyStart = -1;
        return -1;
    }
}

/// <summary>
/// The checks an envelope must pass before it is accepted.
/// </summary>
static class Envelopes
{
    static readonly Regex Address = new(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

    public static (string Code, string Message)? Check(JsonElement envelope, List<Part> parts, JsonNode account)
    {
        var documentIds = new List<string>();
        if (envelope.TryGetProperty("documents", out var documents))
            foreach (var document in documents.EnumerateArray())
            {
                var id = document.GetProperty("documentId").ToString();
                var file = parts.FirstOrDefault(p => p.DocumentId == id);
                if (file == null || !file.Body.AsSpan().StartsWith("%PDF"u8))
                    return ("INVALID_DOCUMENT", $"Document {id} has no PDF file part.");
                documentIds.Add(id);
            }

        var recipients = new List<JsonElement>();
        if (envelope.TryGetProperty("recipients", out var groups))
            foreach (var group in groups.EnumerateObject())
                recipients.AddRange(group.Value.EnumerateArray());
        // The stub rejects an envelope without recipients even when it is only saved as a draft,
        // which the real API accepts.
        if (recipients.Count == 0)
            return ("NO_RECIPIENTS", "The envelope has no recipients.");

        var configurations = account["idCheckConfigurations"].AsArray().Select(c => (string)c).ToList();
        foreach (var recipient in recipients)
        {
            foreach (var key in new[] { "email", "signerEmail", "hostEmail" })
                if (recipient.TryGetProperty(key, out var value) && !Address.IsMatch(value.ToString()))
                    return ("INVALID_EMAIL_ADDRESS", $"The {key} '{value}' is not an e-mail address.");
            if (recipient.TryGetProperty("idCheckConfigurationName", out var idCheck) && idCheck.ToString() != "" && !configurations.Contains(idCheck.ToString()))
                return ("UNKNOWN_ID_CHECK_CONFIGURATION", $"The account has no ID check configuration '{idCheck}'.");
            foreach (var key in new[] { "phoneAuthentication", "smsAuthentication" })
                if (recipient.TryGetProperty(key, out var auth) && auth.TryGetProperty("senderProvidedNumbers", out var numbers))
                    foreach (var number in numbers.EnumerateArray())
                        if (number.GetRawText().Count(char.IsDigit) < 10)
                            return ("INVALID_PHONE_NUMBER", $"The phone number {number.GetRawText()} has fewer than 10 digits.");
            if (recipient.TryGetProperty("tabs", out var tabs))
                foreach (var kind in tabs.EnumerateObject())
                    foreach (var tab in kind.Value.EnumerateArray())
                        if (!tab.TryGetProperty("documentId", out var documentId) || !documentIds.Contains(documentId.ToString()))
                            return ("INVALID_TAB", $"A {kind.Name} entry names no document of the envelope.");
        }
        return null;
    }
}
