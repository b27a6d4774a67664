// Stand-in for the app's backend data store: the in-memory records the stub server
// (StubServer.cs) answers from, loaded from seed.json beside the assembly.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server;

public class Seed
{
    public List<UserRec> Users { get; set; } = new();
    public List<GroupRec> Workgroups { get; set; } = new();
    public List<CaseRec> Cases { get; set; } = new();
    public List<ResponseRec> Responses { get; set; } = new();
    public List<FeedbackRec> CommentStream { get; set; } = new();
}

public class UserRec
{
    public long Id { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
    public string Culture { get; set; } = "en-US";
    public Guid Guid { get; set; }
    public DateTimeOffset DateCreated { get; set; }
    public List<MemberRec> Workgroups { get; set; } = new();
}

public class MemberRec
{
    public long Id { get; set; }
    public List<string> Permissions { get; set; } = new();
}

public class GroupRec
{
    public long Id { get; set; }
    public string Name { get; set; }
    public string DatabaseName { get; set; }
    public int EscalationDays { get; set; }
    public JsonObject Priorities { get; set; }
    public JsonObject Statuses { get; set; }
    public JsonObject Properties { get; set; }
    public JsonArray Projects { get; set; }
    public JsonArray Channels { get; set; }
}

public class CaseRec
{
    public long Id { get; set; }
    public long GroupId { get; set; }
    public long CreatorId { get; set; }
    public long? OwnerId { get; set; }
    public int Source { get; set; }
    public int Status { get; set; }
    public int Priority { get; set; }
    public long? ProjectId { get; set; }
    public long? RecordId { get; set; }
    public DateTimeOffset Created { get; set; }
    public DateTimeOffset? Closed { get; set; }
    public DateTimeOffset Modified { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Company { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public bool Viewed { get; set; }
    public List<PropRec> Properties { get; set; } = new();
    public List<EventRec> Events { get; set; } = new();
}

public class PropRec
{
    public long PropertyId { get; set; }
    public long? ChoiceId { get; set; }
    public long? DateValue { get; set; }
    public string TextValue { get; set; }
}

public class EventRec
{
    public string Type { get; set; }
    public long UserId { get; set; }
    public DateTimeOffset Created { get; set; }
    public string Comment { get; set; }
    public List<DetailRec> Details { get; set; } = new();
}

public class DetailRec
{
    public string FieldName { get; set; }
    public string OldValue { get; set; }
    public string NewValue { get; set; }
}

public class ResponseRec
{
    public long GroupId { get; set; }
    public long ProjectId { get; set; }
    public long RecordId { get; set; }
    public string SurveyName { get; set; }
    public DateTimeOffset CreateDate { get; set; }
    public string CampaignName { get; set; }
    public int CampaignType { get; set; }
    public JsonArray Records { get; set; }
}

public class FeedbackRec
{
    public long GroupId { get; set; }
    public long RecordId { get; set; }
    public DateTimeOffset ModifiedDate { get; set; }
    public long ProjectId { get; set; }
    public long MeasureId { get; set; }
    public int Score { get; set; }
    public string Sentiment { get; set; }
    public string EssayName { get; set; }
    public string Essay { get; set; }
}

/// <summary>Push registrations, keyed by app instance id.</summary>
public record PushRegistration(long UserId, string AppId, string AppInstanceId, string DeviceToken, JsonNode Metadata);

public class Store
{
    public readonly object Gate = new();
    public Seed Data { get; }
    /// <summary>Bodies of the comment-stream filter requests, in arrival order (for tests to read what the app sent).</summary>
    public List<System.Text.Json.Nodes.JsonNode> CommentStreamRequests { get; } = new();
    public Dictionary<string, PushRegistration> Push { get; } = new();

    /// <summary>Names of the case event types in the order of their ids (Open = 1).</summary>
    public static readonly string[] EventTypes =
    {
        "Open", "Closed", "Assign", "ChangePriority", "Comment", "EmailSent", "CaseDetailsChanged", "ContactFieldChanged",
        "CustomPropertyChanged", "OnHold", "Resume", "ChangeTitle", "ChangeDescription", "EscalatedTo", "ChangeProjectId", "ChangeRecordId"
    };

    /// <summary>Comment-stream project type names in the order of their ids (Survey = 0).</summary>
    public static readonly string[] ProjectTypes = { "Survey", "Profile", "Poll", "DataMart", "DataStore", "Comments", "Speech", "ForeSee" };

    /// <summary>Permission names that carry an application permission flag.</summary>
    public static readonly Dictionary<string, int> PermissionFlags = new()
    {
        ["ViewCases"] = 1, ["CreateCases"] = 2, ["EditCases"] = 4, ["ViewCommentStream"] = 8,
        ["ViewCustomerCaseEmail"] = 16, ["EditCaseAssignment"] = 32,
    };

    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    public Store(Seed data) => Data = data;

    /// <summary>Reads seed.json beside the assembly.</summary>
    public static Store Load() =>
        new(JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location)!, "seed.json")), Json));

    public UserRec User(long id) => Data.Users.FirstOrDefault(u => u.Id == id);
    public GroupRec Group(long id) => Data.Workgroups.FirstOrDefault(g => g.Id == id);
    public CaseRec Case(long groupId, long id) => Data.Cases.FirstOrDefault(c => c.GroupId == groupId && c.Id == id);
    public IEnumerable<UserRec> Members(long groupId) => Data.Users.Where(u => u.Workgroups.Any(w => w.Id == groupId));

    public static int EventTypeId(string name) => Array.IndexOf(EventTypes, name) + 1;

    public static string OptionLabel(JsonObject options, long value) =>
        options?["values"]?.AsArray().FirstOrDefault(v => (long)v!["value"]! == value)?["label"]?.GetValue<string>();

    public static bool HasOption(JsonObject options, long value) => OptionLabel(options, value) != null;
}
