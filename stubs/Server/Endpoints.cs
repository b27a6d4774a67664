// Stand-in for the app's backend service: the routes the client code calls (token, user and app
// config, cases, survey responses, comment stream, push registration), answered from Store.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Server;

public sealed partial class StubServer
{
    void MapEndpoints(WebApplication app)
    {
        app.MapPost("/api/access/token", async (HttpRequest r) => TokenEndpoint(await Body(r)));

        // ---- user and app config (read by the user service) ----
        app.MapGet("/api/users/current", (HttpContext http) =>
            Caller(http, true, out var user) ?? Results.Json(CurrentUserJson(user)));

        app.MapGet("/api/group/{g:long}/app/config", (HttpContext http, long g) =>
            Access(http, true, g, out _, out var group) ?? Results.Json(new JsonObject
            {
                ["workgroupId"] = group.Id, ["workgroupName"] = group.Name, ["databaseName"] = group.DatabaseName,
            }));

        // ---- cases ----
        app.MapGet("/api/group/{g:long}/cases/config", (HttpContext http, long g) =>
            Access(http, false, g, out _, out var group) ?? Results.Json(new JsonObject
            {
                ["priorities"] = group.Priorities?.DeepClone(), ["statuses"] = group.Statuses?.DeepClone(),
                ["escalationDays"] = group.EscalationDays,
            }));

        app.MapGet("/api/group/{g:long}/casePriorities", (HttpContext http, long g) =>
            Access(http, false, g, out _, out var group) ?? Results.Json(group.Priorities?.DeepClone()));

        app.MapPost("/api/group/{g:long}/cases/filter/counts", (HttpContext http, long g) =>
        {
            var denied = Access(http, false, g, out _, out var group);
            if (denied != null) return denied;
            var counts = new JsonObject();
            lock (Store.Gate)
                foreach (var status in group.Statuses["values"]!.AsArray())
                {
                    var value = (long)status!["value"]!;
                    counts[value.ToString(CultureInfo.InvariantCulture)] = Store.Data.Cases.Count(c => c.GroupId == g && c.Status == value);
                }
            return Results.Json(new JsonObject { ["count"] = new JsonObject { ["current_status"] = counts } });
        });

        app.MapPost("/api/group/{g:long}/cases/filter", async (HttpContext http, long g) =>
        {
            var denied = Access(http, false, g, out _, out _);
            if (denied != null) return denied;
            if (!Paging(http.Request, out var page, out var size)) return Error(400, "Invalid paging");
            var criteria = (await Body(http.Request))?["criterionCollection"]?["criterion"]?.AsArray() ?? new JsonArray();
            lock (Store.Gate)
            {
                IEnumerable<CaseRec> cases = Store.Data.Cases.Where(c => c.GroupId == g);
                // The app sends one criterion: status equal to the list's status.
                foreach (var criterion in criteria)
                {
                    if ((string)criterion?["dbHeading"] != "current_status") return Error(400, $"Unknown criterion {(string)criterion?["dbHeading"]}");
                    var value = (long?)criterion["value"] ?? 0;
                    cases = cases.Where(c => c.Status == value).ToList();
                }
                var ascending = bool.TryParse(http.Request.Query["orderAscending"], out var a) && a;
                var ordered = ascending ? cases.OrderBy(c => c.Created).ThenBy(c => c.Id) : cases.OrderByDescending(c => c.Created).ThenByDescending(c => c.Id);
                return Results.Json(PageJson(ordered.Select(CaseJson), page, size));
            }
        });

        app.MapGet("/api/group/{g:long}/cases/{id:long}", (HttpContext http, long g, long id) =>
        {
            var denied = Access(http, true, g, out var user, out var group);
            if (denied != null) return denied;
            lock (Store.Gate)
            {
                var c = Store.Case(g, id);
                if (c == null) return Error(404, "Case not found");
                c.Viewed = true;
                return Results.Json(DetailsJson(c, group, user));
            }
        });

        app.MapMethods("/api/group/{g:long}/cases/{id:long}", new[] { "PATCH" }, async (HttpContext http, long g, long id) =>
        {
            var denied = Access(http, true, g, out var user, out var group);
            if (denied != null) return denied;
            var operations = (await Body(http.Request))?["operations"]?.AsArray();
            if (operations == null || operations.Count == 0) return Error(400, "No operations");
            lock (Store.Gate)
            {
                var c = Store.Case(g, id);
                if (c == null) return Error(404, "Case not found");
                var apply = new List<Action>();
                foreach (var operation in operations)
                {
                    var problem = Operation(c, group, user, operation, apply);
                    if (problem != null) return problem;
                }
                apply.ForEach(a => a());
                c.Modified = DateTimeOffset.UtcNow;
                return Results.Json(DetailsJson(c, group, user));
            }
        });

        app.MapPost("/api/group/{g:long}/cases/new", async (HttpContext http, long g) =>
        {
            // Sent without a token (CreateCaseServiceImp), so the case has no creator and no history.
            var denied = Access(http, false, g, out _, out var group);
            if (denied != null) return denied;
            var body = await Body(http.Request);
            var title = (string)body?["title"];
            var priority = (long?)body?["priority"] ?? 0;
            var ownerId = (long?)body?["ownerId"];
            if (string.IsNullOrWhiteSpace(title)) return Error(400, "Title is required");
            if (!Store.HasOption(group.Priorities, priority)) return Error(400, "Unknown priority");
            if (ownerId != null && Store.Members(g).All(u => u.Id != ownerId)) return Error(400, "Unknown assignee");
            lock (Store.Gate)
            {
                var now = DateTimeOffset.UtcNow;
                var c = new CaseRec
                {
                    Id = Store.Data.Cases.Select(x => x.Id).DefaultIfEmpty(1000).Max() + 1, GroupId = g,
                    OwnerId = ownerId, Source = 1, Status = (int)(long)group.Statuses["default"]!, Priority = (int)priority,
                    Created = now, Modified = now, Title = title, Description = (string)body["description"],
                    FirstName = (string)body["firstName"], LastName = (string)body["lastName"], Company = (string)body["company"],
                    Phone = (string)body["phone"], Email = (string)body["email"], Viewed = true,
                };
                Store.Data.Cases.Add(c);
                return Results.Json(DetailsJson(c, group, null));
            }
        });

        app.MapGet("/api/group/{g:long}/cases/{id:long}/events", (HttpContext http, long g, long id) =>
        {
            // The history call sends a token, the comments call does not.
            var denied = Access(http, false, g, out _, out _);
            if (denied != null) return denied;
            if (!Paging(http.Request, out var page, out var size)) return Error(400, "Invalid paging");
            var types = http.Request.Query["eventType"].Where(t => !string.IsNullOrEmpty(t)).ToHashSet(StringComparer.OrdinalIgnoreCase);
            var ascending = bool.TryParse(http.Request.Query["orderAscending"], out var a) && a;
            lock (Store.Gate)
            {
                var c = Store.Case(g, id);
                if (c == null) return Error(404, "Case not found");
                // Events of one PATCH share their time; their order in the list breaks the tie.
                var events = c.Events.Select((e, i) => (e, i)).Where(x => types.Count == 0 || types.Contains(x.e.Type));
                events = ascending ? events.OrderBy(x => x.e.Created).ThenBy(x => x.i) : events.OrderByDescending(x => x.e.Created).ThenByDescending(x => x.i);
                return Results.Json(PageJson(events.Select(x => EventJson(c, x.e)).ToList(), page, size));
            }
        });

        app.MapGet("/api/group/{g:long}/cases/{id:long}/assignees", (HttpContext http, long g, long id) =>
        {
            var denied = Access(http, false, g, out _, out _);
            if (denied != null) return denied;
            lock (Store.Gate)
                if (Store.Case(g, id) == null) return Error(404, "Case not found");
            return Assignees(http, g);
        });

        app.MapGet("/api/group/{g:long}/caseAssignees", (HttpContext http, long g) =>
            Access(http, false, g, out _, out _) ?? Assignees(http, g));

        // ---- survey responses ----
        app.MapGet("/api/group/{g:long}/{module}/{id:long}/responses/expanded", (HttpContext http, long g, string module, long id) =>
        {
            var denied = Access(http, true, g, out _, out _);
            if (denied != null) return denied;
            long? projectId = null, recordId = null;
            lock (Store.Gate)
            {
                if (module == "cases" && Store.Case(g, id) is { } c) (projectId, recordId) = (c.ProjectId, c.RecordId);
                if (module == "commentstream" && Store.Data.CommentStream.FirstOrDefault(f => f.GroupId == g && f.RecordId == id) is { } f)
                    (projectId, recordId) = (f.ProjectId, f.RecordId);
            }
            var response = Store.Data.Responses.FirstOrDefault(r => r.GroupId == g && r.ProjectId == projectId && r.RecordId == recordId);
            if (response == null) return Error(404, "Response not found");
            return Results.Json(new JsonObject
            {
                ["surveyHeader"] = new JsonObject { ["name"] = response.SurveyName, ["createDate"] = response.CreateDate },
                ["respondentInformation"] = new JsonObject
                {
                    ["recordid"] = response.RecordId, ["name"] = response.CampaignName, ["campaign_type"] = response.CampaignType,
                },
                ["respondentRecord"] = response.Records?.DeepClone() ?? new JsonArray(),
            });
        });

        // ---- comment stream ----
        app.MapGet("/api/group/{g:long}/commentStream/filterOptions", (HttpContext http, long g) =>
            Access(http, false, g, out _, out var group) ?? Results.Json(new JsonObject
            {
                ["sources"] = group.Projects?.DeepClone() ?? new JsonArray(), ["channels"] = group.Channels?.DeepClone() ?? new JsonArray(),
            }));

        app.MapPost("/api/group/{g:long}/commentStream/filter", async (HttpContext http, long g) =>
        {
            var denied = Access(http, true, g, out _, out var group);
            if (denied != null) return denied;
            var body = await Body(http.Request);
            lock (Store.Gate) Store.CommentStreamRequests.Add(body?.DeepClone());
            return CommentStream(group, body);
        });

        // ---- push registration (under the environment's server root) ----
        // Sent through RestApiClient, which always adds the bearer token. The app deregisters
        // without having registered first (its TryRegister sends nothing), so an unknown instance
        // is already deregistered: answered like a removed one.
        app.MapPost("/platform-communication-service/communication/push/{action:regex(^(register|deregister)$)}", async (HttpContext http, string action) =>
        {
            var denied = Caller(http, true, out _);
            if (denied != null) return denied;
            var body = await Body(http.Request);
            var instance = (string)body?["appInstanceId"];
            if (instance == null) return Error(400, "appInstanceId is required");
            lock (Store.Gate)
                if (action == "register")
                    Store.Push[instance] = new PushRegistration((long?)body["userId"] ?? 0, (string)body["appId"], instance, (string)body["deviceToken"], body["metadata"]?.DeepClone());
                else
                    Store.Push.Remove(instance);
            return Results.Json(body);
        });
    }

    // ---- helpers ----

    static bool Paging(HttpRequest request, out int page, out int size)
    {
        page = 0;
        size = 20;
        if (request.Query.TryGetValue("pageNumber", out var p) && !int.TryParse(p, out page)) return false;
        if (request.Query.TryGetValue("pageSize", out var s) && !int.TryParse(s, out size)) return false;
        return page >= 0 && size > 0;
    }

    static JsonObject PageJson(IEnumerable<JsonNode> all, int page, int size)
    {
        var items = all.ToList();
        var totalPages = (items.Count + size - 1) / size;
        return new JsonObject
        {
            ["data"] = new JsonArray(items.Skip(page * size).Take(size).ToArray()),
            ["totalCount"] = items.Count, ["totalPages"] = totalPages, ["pageIndex"] = page,
            ["hasNextPage"] = page + 1 < totalPages, ["isFirstPage"] = page == 0, ["isLastPage"] = page + 1 >= totalPages,
        };
    }

    static bool HasPermission(UserRec user, long groupId, string name) =>
        user.Workgroups.FirstOrDefault(w => w.Id == groupId)?.Permissions.Contains(name) == true;

    IResult Assignees(HttpContext http, long groupId)
    {
        if (!Paging(http.Request, out var page, out var size)) return Error(400, "Invalid paging");
        string filter = http.Request.Query["filter"];
        var members = Store.Members(groupId)
            .Where(u => HasPermission(u, groupId, "ViewCases"))
            .Where(u => string.IsNullOrEmpty(filter) || new[] { u.DisplayName, u.Username, u.Email }.Any(t => t?.Contains(filter, StringComparison.OrdinalIgnoreCase) == true))
            .OrderBy(u => u.DisplayName);
        return Results.Json(PageJson(members.Select(u => (JsonNode)UserJson(u)), page, size));
    }

    JsonObject UserJson(UserRec u)
    {
        if (u == null) return null;
        var firstGroup = u.Workgroups.FirstOrDefault()?.Id ?? 0;
        return new JsonObject
        {
            ["id"] = u.Id, ["username"] = u.Username, ["displayName"] = u.DisplayName, ["email"] = u.Email,
            ["culture"] = u.Culture, ["defaultSurveyCulture"] = u.Culture, ["status"] = 1, ["utcOffset"] = 0,
            ["guid"] = u.Guid.ToString(), ["lastSelection"] = firstGroup, ["dateCreated"] = u.DateCreated,
            ["currentGroupId"] = firstGroup, ["passwordExpiryDate"] = u.DateCreated.AddYears(5),
        };
    }

    JsonObject CurrentUserJson(UserRec u)
    {
        var json = UserJson(u);
        json["workgroups"] = new JsonArray(u.Workgroups.Select(w => (JsonNode)new JsonObject
        {
            ["id"] = w.Id, ["name"] = Store.Group(w.Id)?.Name,
            ["permissions"] = new JsonArray(w.Permissions.Select(p => (JsonNode)new JsonObject
            {
                ["applicationPermission"] = Store.PermissionFlags.GetValueOrDefault(p), ["permissionName"] = p,
            }).ToArray()),
        }).ToArray());
        return json;
    }

    static JsonObject CaseJson(CaseRec c) => new()
    {
        ["id"] = c.Id, ["groupId"] = c.GroupId, ["creatorId"] = c.CreatorId, ["ownerId"] = c.OwnerId, ["source"] = c.Source,
        ["status"] = c.Status, ["priority"] = c.Priority, ["projectid"] = c.ProjectId, ["recordid"] = c.RecordId, ["panelistId"] = null,
        ["created"] = c.Created, ["closed"] = c.Closed, ["modified"] = c.Modified, ["title"] = c.Title, ["description"] = c.Description,
        ["lastName"] = c.LastName, ["firstName"] = c.FirstName, ["company"] = c.Company, ["phone"] = c.Phone, ["email"] = c.Email,
        ["elapsedOpenTime"] = c.Created, ["elapsedHoldTime"] = c.Status == 2 ? c.Modified : null, ["elapsedUpdatedTime"] = c.Modified,
        ["duplicateCaseIds"] = new JsonArray(), ["viewed"] = c.Viewed, ["orgId"] = null,
    };

    JsonObject DetailsJson(CaseRec c, GroupRec group, UserRec caller)
    {
        var json = CaseJson(c);
        json["isEditable"] = caller != null && HasPermission(caller, group.Id, "EditCases");
        json["creator"] = UserJson(Store.User(c.CreatorId));
        json["owner"] = c.OwnerId is { } owner ? UserJson(Store.User(owner)) : null;
        // Non-nullable on the client's details type.
        json["projectid"] = c.ProjectId ?? 0;
        json["recordid"] = c.RecordId ?? 0;
        json["closed"] = c.Closed ?? DateTimeOffset.MinValue;
        json["caseProperties"] = new JsonArray(c.Properties.Select(p =>
        {
            var o = new JsonObject { ["propertyId"] = p.PropertyId };
            if (p.ChoiceId != null) o["choiceId"] = p.ChoiceId;
            if (p.DateValue != null) o["dateValue"] = p.DateValue;
            if (p.TextValue != null) o["TextValue"] = p.TextValue;
            return (JsonNode)o;
        }).ToArray());
        json["configuration"] = new JsonObject
        {
            ["priorities"] = group.Priorities?.DeepClone(), ["statuses"] = group.Statuses?.DeepClone(),
            ["properties"] = group.Properties?.DeepClone(), ["escalationDays"] = group.EscalationDays,
        };
        return json;
    }

    JsonNode EventJson(CaseRec c, EventRec e) => new JsonObject
    {
        ["comment"] = e.Comment, ["modified"] = e.Created, ["created"] = e.Created,
        ["eventType"] = new JsonObject { ["eventTypeId"] = Store.EventTypeId(e.Type), ["eventType"] = e.Type },
        ["eventText"] = EventText(c, e), ["groupId"] = c.GroupId, ["caseId"] = c.Id, ["userId"] = e.UserId,
        ["user"] = UserJson(Store.User(e.UserId)),
        ["eventDetails"] = new JsonArray(e.Details.Select(d => (JsonNode)new JsonObject
        {
            ["fieldName"] = d.FieldName, ["oldValue"] = d.OldValue, ["newValue"] = d.NewValue,
        }).ToArray()),
        ["additionalDescription"] = null,
    };

    string EventText(CaseRec c, EventRec e)
    {
        var group = Store.Group(c.GroupId);
        var newValue = e.Details.FirstOrDefault()?.NewValue;
        long.TryParse(newValue, out var number);
        return e.Type switch
        {
            "Open" when newValue == null => $"Status set to {Store.OptionLabel(group.Statuses, 0)}",
            "Open" or "Closed" or "OnHold" or "Resume" => $"Status changed to {Store.OptionLabel(group.Statuses, number)}",
            "Assign" => newValue == null ? "Case unassigned" : $"Assigned to {Store.User(number)?.DisplayName}",
            "ChangePriority" => $"Priority changed to {Store.OptionLabel(group.Priorities, number)}",
            "Comment" => "Comment added to the case",
            "EmailSent" => $"Email sent to {e.Details.FirstOrDefault(d => d.FieldName == "mailToAddresses")?.NewValue}",
            "ChangeDescription" => $"Description changed to {newValue}",
            "CustomPropertyChanged" => string.IsNullOrEmpty(newValue) ? $"Value of {e.Details.FirstOrDefault()?.FieldName} cleared"
                : $"{e.Details.FirstOrDefault()?.FieldName} changed to {newValue}",
            _ => e.Type,
        };
    }

    /// <summary>Checks one PATCH operation against the case and queues its change and event.</summary>
    IResult Operation(CaseRec c, GroupRec group, UserRec user, JsonNode operation, List<Action> apply)
    {
        var name = (string)operation?["operation"];
        var parameters = operation?["parameters"] as JsonObject ?? new JsonObject();
        string P(string key) => (string)parameters.FirstOrDefault(kv => string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase)).Value;
        var now = DateTimeOffset.UtcNow;
        void Event(string type, string comment = null, params DetailRec[] details) =>
            c.Events.Add(new EventRec { Type = type, UserId = user.Id, Created = now, Comment = comment, Details = details.ToList() });

        if (name is not ("AddComment" or "SendEmail") && !HasPermission(user, group.Id, "EditCases"))
            return Error(403, "Not allowed to edit cases");
        switch (name)
        {
            case "SetCaseStatus":
            {
                if (!int.TryParse(P("value"), out var status) || !Store.HasOption(group.Statuses, status)) return Error(400, "Unknown status");
                // A change to the current value is refused; the client recognises "is already set".
                if (c.Status == status) return Error(400, "Case status is already set");
                apply.Add(() =>
                {
                    var old = c.Status;
                    c.Status = status;
                    c.Closed = status == 1 ? now : null;
                    Event(status switch { 1 => "Closed", 2 => "OnHold", _ => old == 2 ? "Resume" : "Open" }, null,
                        new DetailRec { FieldName = "status", OldValue = $"{old}", NewValue = $"{status}" });
                });
                return null;
            }
            case "ChangePriority":
            {
                if (!int.TryParse(P("value"), out var priority) || !Store.HasOption(group.Priorities, priority)) return Error(400, "Unknown priority");
                if (c.Priority == priority) return Error(400, "Case priority is already set");
                apply.Add(() =>
                {
                    var old = c.Priority;
                    c.Priority = priority;
                    Event("ChangePriority", null, new DetailRec { FieldName = "priority", OldValue = $"{old}", NewValue = $"{priority}" });
                });
                return null;
            }
            case "SetCaseDescription":
            {
                var text = P("value");
                apply.Add(() =>
                {
                    var old = c.Description;
                    c.Description = text;
                    Event("ChangeDescription", null, new DetailRec { FieldName = "description", OldValue = old, NewValue = text });
                });
                return null;
            }
            case "Assign":
            {
                if (!long.TryParse(P("ownerId"), out var ownerId) || Store.Members(group.Id).All(u => u.Id != ownerId)) return Error(400, "Unknown assignee");
                if (c.OwnerId == ownerId) return Error(400, "Case owner is already set");
                apply.Add(() =>
                {
                    var old = c.OwnerId;
                    c.OwnerId = ownerId;
                    Event("Assign", null, new DetailRec { FieldName = "ownerId", OldValue = old?.ToString(), NewValue = $"{ownerId}" });
                });
                return null;
            }
            case "AddComment":
            {
                var comment = P("comment");
                if (string.IsNullOrWhiteSpace(comment)) return Error(400, "Comment is empty");
                apply.Add(() => Event("Comment", comment));
                return null;
            }
            case "SendEmail":
            {
                var to = P("emailAddresses");
                if (string.IsNullOrWhiteSpace(to)) return Error(400, "No recipients");
                var subject = P("EmailSubject");
                var body = P("EmailBody");
                apply.Add(() => Event("EmailSent", body,
                    new DetailRec { FieldName = "mailToAddresses", NewValue = to }, new DetailRec { FieldName = "emailSubject", NewValue = subject }));
                return null;
            }
            case "SetPropertyChoice":
                return CustomProperty(c, group, P("propertyId"), P("value"), apply, Event);
            default:
                return Error(400, $"Unsupported operation {name}");
        }
    }

    static IResult CustomProperty(CaseRec c, GroupRec group, string propertyId, string value, List<Action> apply,
        Action<string, string, DetailRec[]> addEvent)
    {
        var config = group.Properties?["values"]?.AsArray().FirstOrDefault(p => $"{(long)p!["id"]!}" == propertyId);
        if (config == null) return Error(400, "Unknown property");
        var id = (long)config["id"]!;
        var type = (string)group.Properties["propertyTypes"]?[$"{(long)config["type"]!}"];
        var next = new PropRec { PropertyId = id };
        string shown = value;
        if (value != null)
        {
            switch (type)
            {
                case "ChooseOne":
                    var choice = long.TryParse(value, out var choiceId)
                        ? config["choices"]?.AsArray().FirstOrDefault(ch => (long)ch!["id"]! == choiceId) : null;
                    if (choice == null) return Error(400, "Unknown choice");
                    next.ChoiceId = choiceId;
                    shown = (string)choice["name"];
                    break;
                case "Date":
                    if (!long.TryParse(value, out var ticks)) return Error(400, "Invalid date");
                    next.DateValue = ticks;
                    shown = new DateTime(ticks, DateTimeKind.Utc).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    break;
                default:
                    next.TextValue = value;
                    break;
            }
        }
        apply.Add(() =>
        {
            c.Properties.RemoveAll(p => p.PropertyId == id);
            if (value != null) c.Properties.Add(next);
            addEvent("CustomPropertyChanged", null, new[] { new DetailRec { FieldName = (string)config["name"], NewValue = shown ?? "" } });
        });
        return null;
    }

    IResult CommentStream(GroupRec group, JsonNode body)
    {
        var size = (int?)body?["pageSize"] ?? 20;
        if (size <= 0) return Error(400, "Invalid page size");
        var lastRecordId = (long?)body?["lastRecordId"];
        var sentiment = ((string)body?["sentiment"])?.ToLowerInvariant();
        if (sentiment is not (null or "all" or "positive" or "neutral" or "negative")) return Error(400, "Unknown sentiment");
        // Selected projects and their measures as "Q<id>"; no list means no project filter.
        var selection = body?["projects"]?.AsArray().ToDictionary(
            p => (long)p!["id"]!,
            p => (p["kpis"] as JsonArray)?.Select(k => (string)k).ToHashSet() ?? new HashSet<string>());
        List<FeedbackRec> matching;
        lock (Store.Gate)
            matching = Store.Data.CommentStream
                .Where(f => f.GroupId == group.Id)
                .Where(f => sentiment is null or "all" || f.Sentiment == sentiment)
                .Where(f => selection == null || selection.TryGetValue(f.ProjectId, out var kpis) && kpis.Contains($"Q{f.MeasureId}"))
                .OrderByDescending(f => f.RecordId)
                .Where(f => lastRecordId == null || f.RecordId < lastRecordId)
                .ToList();
        var records = matching.Take(size).ToList();
        var rest = matching.Count - records.Count;
        return Results.Json(new JsonObject
        {
            ["hasNext"] = rest > 0,
            ["lastRecord"] = records.Count > 0 ? records[^1].RecordId : 0,
            ["recordsNextPage"] = Math.Min(rest, size),
            ["records"] = new JsonArray(records.Select(f => (JsonNode)FeedbackJson(group, f)).ToArray()),
        });
    }

    static JsonObject FeedbackJson(GroupRec group, FeedbackRec f)
    {
        var project = group.Projects?.FirstOrDefault(p => (long)p!["id"]! == f.ProjectId);
        var measure = project?["measures"]?.AsArray().FirstOrDefault(m => (long)m!["id"]! == f.MeasureId);
        return new JsonObject
        {
            ["recordId"] = f.RecordId, ["modifiedDate"] = f.ModifiedDate,
            ["project"] = new JsonObject
            {
                ["name"] = (string)project?["name"], ["projectType"] = Array.IndexOf(Store.ProjectTypes, (string)project?["type"]), ["id"] = f.ProjectId,
            },
            ["measure"] = new JsonObject
            {
                ["id"] = $"Q{f.MeasureId}", ["name"] = (string)measure?["name"], ["abbreviation"] = (string)measure?["abbr"],
                ["score"] = f.Score, ["range"] = f.Sentiment,
            },
            ["essay"] = new JsonObject { ["id"] = $"E{f.RecordId}", ["name"] = f.EssayName, ["value"] = f.Essay },
        };
    }
}
