// Stands in for the installer portal's web API: login, assigned councils, events by UPRN and installation upload, all in memory.
using System.Text.Json;
using RenleBex.WebApi.Dtos;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o =>
{
    o.SerializerOptions.PropertyNamingPolicy = null;
    o.SerializerOptions.PropertyNameCaseInsensitive = true;
});
var app = builder.Build();

var users = JsonSerializer.Deserialize<List<User>>(
    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")),
    new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
var tokens = new Dictionary<string, User>();
var installations = new Dictionary<string, List<InstallationDto>>();
var gate = new object();

// The user a request's bearer token was issued to, or null.
User Caller(HttpRequest req)
{
    string header = req.Headers.Authorization.ToString();
    if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
    lock (gate) return tokens.GetValueOrDefault(header.Substring(7).Trim());
}

List<InstallationDto> Stored(string uprn)
{
    lock (gate) return installations.TryGetValue(uprn ?? "", out var list) ? list.ToList() : new List<InstallationDto>();
}

// An OAuth token request: grant_type=password&username=...&password=... as a form body
// (application/x-www-form-urlencoded); any other body is not read.
app.MapPost("/Login", async (HttpRequest req) =>
{
    if (!req.HasFormContentType) return Results.Json(new Dictionary<string, string> { ["error"] = "invalid_request" }, statusCode: 400);
    var fields = await req.ReadFormAsync();
    var user = fields["grant_type"] == "password"
        ? users.FirstOrDefault(u => u.Username == fields["username"] && u.Password == fields["password"])
        : null;
    if (user == null) return Results.Json(new Dictionary<string, string> { ["error"] = "invalid_grant" }, statusCode: 400);

    string token = Guid.NewGuid().ToString("N");
    lock (gate) tokens[token] = user;
    return Results.Json(new Dictionary<string, string> { ["access_token"] = token });
});

var api = app.MapGroup("/api/Installations");

api.MapGet("/GetAssignedCouncils", (HttpRequest req) =>
    Caller(req) is User user ? Results.Ok(user.Councils) : Results.Unauthorized());

api.MapGet("/GetEventsForInstallationByUprn", (HttpRequest req, string uprn) =>
    Caller(req) == null ? Results.Unauthorized() : Results.Ok(Stored(uprn)
        .SelectMany(i => i.InstallationHistoryItem?.Devices ?? new List<UnitDto>())
        .SelectMany(u => u.EventDto ?? new List<EventDto>())
        .ToList()));

api.MapGet("/GetInstallationByUprn", (HttpRequest req, string uprn) =>
    Caller(req) == null ? Results.Unauthorized() : Results.Ok(Stored(uprn)));

api.MapPost("/AddInstallation", async (HttpRequest req) =>
{
    var user = Caller(req);
    if (user == null) return Results.Unauthorized();
    InstallationDto dto;
    try { dto = await req.ReadFromJsonAsync<InstallationDto>(); }
    catch (Exception e) when (e is JsonException || e is InvalidOperationException) { dto = null; }
    if (dto == null) return Results.BadRequest();

    var errors = new List<ValidationErrorDto>();
    void Fail(ValidationErrorType type, string text) => errors.Add(new ValidationErrorDto { Type = type, Description = text });

    if (dto.UPRN?.Length != 12)
        Fail(ValidationErrorType.InvalidUprn, "UPRN must be 12 characters.");
    if (!user.Councils.Any(c => c.CouncilCode == dto.CouncilCode))
        Fail(ValidationErrorType.CouncilNotAssigned, $"Council '{dto.CouncilCode}' is not assigned to {user.Username}.");
    foreach (var unit in dto.InstallationHistoryItem?.Devices ?? new List<UnitDto>())
        if (string.IsNullOrEmpty(unit?.Serial))
            Fail(ValidationErrorType.MissingSerial, "A unit has no serial.");

    if (errors.Count == 0)
        lock (gate)
        {
            if (!installations.TryGetValue(dto.UPRN, out var list)) installations[dto.UPRN] = list = new List<InstallationDto>();
            list.Add(dto);
        }

    return Results.Ok(new ResponseDto { InstallationUPRN = dto.UPRN, Success = errors.Count == 0, Errors = errors });
});

app.Run();

class User
{
    public string Username { get; set; }
    public string Password { get; set; }
    public List<CouncilDto> Councils { get; set; } = new List<CouncilDto>();
}

class CouncilDto
{
    public string CouncilCode { get; set; }
    public string CouncilName { get; set; }
}
