/*
 * Tests that the Android case list and comment adapters inflate rows and bind text, fonts, colours
 * and taps. The case integrators are replaced by Castle DynamicProxy class proxies, each over one
 * interceptor that answers by member name: a few members get fixed texts, and the rest get
 * resource ids looked up through ResourceTable. Those proxies are stored in static instances, so
 * the tests run in a collection with parallelization disabled.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Castle.DynamicProxy;
using Feature.Cases.Comments.ViewModels;
using Feature.Cases.Droid.Comments;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Droid.List;
using Feature.Cases.Integration;
using Feature.Cases.List.Serializable;
using Feature.Cases.List.ViewModels;
using Xunit;
using Designer = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.CasesDroid;

/// <summary>
/// With parallelization disabled, no other test collection runs at the same time as this one. A
/// test elsewhere that assigns CasesIntegrator.Instance therefore cannot swap it while these rows
/// bind.
/// </summary>
[CollectionDefinition(nameof(CasesIntegrators), DisableParallelization = true)]
public class CasesIntegrators { }

/// <summary>Case list and comment rows inflated through the host stand-in and bound from 029's view models.</summary>
[Collection(nameof(CasesIntegrators))]
public class CaseRowsTests
{
    // The host app's integrators map each abstract name to its resource (layout_x -> Layout.x,
    // id_x -> Id.x, ...); these proxies do the same, plus the few texts and hooks the rows use.
    sealed class HostIntegrator : IInterceptor
    {
        public void Intercept(IInvocation call)
        {
            // Property getters arrive as get_Name, so the prefix is stripped and properties and
            // methods are matched by their plain names.
            var name = call.Method.Name.StartsWith("get_") ? call.Method.Name[4..] : call.Method.Name;
            // Example: id_cases_tab_section_list_item_title_tv gives split 2, which leads to
            // IdOf("Id", "cases_tab_section_list_item_title_tv"). A name with no underscore, or
            // one starting with an underscore, gives split -1 or 0 and reaches the throwing arm
            // unless it is listed by name.
            var split = name.IndexOf('_');
            // GetColorResourceId returns grey_600 for any argument. Any member not matched here
            // throws NotSupportedException with its name, so the failure points to the hook that
            // was used.
            call.ReturnValue = name switch
            {
                nameof(CasesIntegrator.CasesListItemNoCommentProvided) => "No comment provided",
                nameof(CasesIntegrator.ToRelativeString) => "2 days ago",
                nameof(CasesResourcesIntegrator.GetColorResourceId) => Designer.Color.grey_600,
                // Fonts keep their prefix in the designer (Font.font_regular).
                _ when call.Method.ReturnType == typeof(int) && name.StartsWith("font_") => ResourceTable.IdOf("Font", name),
                _ when call.Method.ReturnType == typeof(int) && split > 0 =>
                    ResourceTable.IdOf(char.ToUpper(name[0]) + name[1..split], name[(split + 1)..]),
                _ => throw new NotSupportedException(name)
            };
        }
    }

    /// <summary>
    /// This runs once before the first test in the class. Castle class proxies intercept only
    /// virtual or abstract members.
    /// </summary>
    static CaseRowsTests()
    {
        var proxies = new ProxyGenerator();
        CasesIntegrator.Instance = proxies.CreateClassProxy<CasesIntegrator>(new HostIntegrator());
        CasesResourcesIntegrator.Instance = proxies.CreateClassProxy<CasesResourcesIntegrator>(new HostIntegrator());
    }

    /// <summary>
    /// Builds a vertical list around the adapter so the rows can be read back by position.
    /// </summary>
    static RecyclerView List(RecyclerView.Adapter adapter)
    {
        var list = new RecyclerView(global::Android.App.Application.Context);
        list.SetLayoutManager(new LinearLayoutManager(list.Context!));
        list.SetAdapter(adapter);
        return list;
    }

    /// <summary>
    /// The null-forgiving operators mean a missing row or view shows up as a
    /// NullReferenceException, not an assertion failure.
    /// </summary>
    static string? Text(RecyclerView list, int row, int id) => list.GetChildAt(row)!.FindViewById<TextView>(id)!.Text;

    [Fact]
    public void Case_rows_show_the_summary_or_the_placeholder_and_a_tap_selects_the_case()
    {
        var selected = new List<CaseSummaryViewModel>();
        var adapter = new CasesRecyclerAdapter(global::Android.App.Application.Context, selected.Add);
        var list = List(adapter);
        // The second case has no Description, so its row must show the placeholder text.
        var withSummary = new CaseSummaryViewModelImp(new Case { Id = 42, Title = "Printer jams", Description = "Paper stuck", Created = DateTimeOffset.Now }, "Open", "High");
        var without = new CaseSummaryViewModelImp(new Case { Id = 43, Title = "No toner", Created = DateTimeOffset.Now }, "Open", "Low");

        adapter.SetData(new List<CaseSummaryViewModel> { withSummary, without });

        var r = CasesResourcesIntegrator.Instance;
        Assert.Equal(2, list.ChildCount);
        Assert.Equal("#42:Printer jams", Text(list, 0, r.id_cases_tab_section_list_item_title_tv));
        Assert.Equal("Paper stuck", Text(list, 0, r.id_cases_tab_section_list_item_body_tv));
        Assert.Equal("High", Text(list, 0, r.id_cases_tab_section_list_item_priority_tv));
        // The created text is the proxy's fixed relative string, whatever date the case has.
        Assert.Equal("2 days ago", Text(list, 0, r.id_cases_tab_section_list_item_created_tv));
        Assert.Equal("No comment provided", Text(list, 1, r.id_cases_tab_section_list_item_body_tv));
        // The expected family name is the proxy's font resource name, which shows the placeholder
        // uses the font_italic resource.
        Assert.Equal("font_italic", list.GetChildAt(1)!.FindViewById<TextView>(r.id_cases_tab_section_list_item_body_tv)!.Typeface!.FamilyName);

        // The tap should reach the selected.Add callback given to the adapter, with that row's
        // view model.
        list.GetChildAt(1)!.PerformClick();
        Assert.Same(without, Assert.Single(selected));
    }

    [Fact]
    public void Comment_rows_show_author_date_and_text_on_the_author_side()
    {
        var adapter = new CommentsAdapter();
        adapter.Comments.Add(new CommentViewModel { Author = "Ann Lee", AuthorInitials = "AL", CreationTime = "10:04", CommentText = "Called the customer", Type = CommentType.Comment });
        // The second comment is an email from the current user, so it should use a different
        // layout from the first.
        adapter.Comments.Add(new CommentViewModel { Author = "Me Self", AuthorInitials = "MS", CreationTime = "10:30", CommentText = "Sent the fix", Recipients = "ann@example.com", Type = CommentType.Email, FromCurrentUser = true });

        var list = List(adapter);

        Assert.Equal(2, list.ChildCount);
        Assert.Equal("Ann Lee", Text(list, 0, Designer.Id.case_comment_author_text_view));
        Assert.Equal("10:04", Text(list, 0, Designer.Id.case_comment_date_text_view));
        Assert.Equal("Called the customer", Text(list, 0, Designer.Id.case_comment_text_view));
        Assert.Equal("AL", Text(list, 0, Designer.Id.case_comment_initials_text_view));
        var avatar = (GradientDrawable)list.GetChildAt(0)!.FindViewById(Designer.Id.case_comment_initials_container)!.Background!;
        // The proxy answers every colour lookup with grey_600. This checks that the looked-up
        // colour reaches the avatar's drawable, not which colour a host app would choose.
        Assert.Equal(global::Android.App.Application.Context.GetColor(Designer.Color.grey_600), avatar.Color);
        // An email takes the email layout, with its recipients.
        Assert.NotNull(list.GetChildAt(1)!.FindViewById(Designer.Id.case_email_text_view));
        Assert.Equal("Sent the fix", Text(list, 1, Designer.Id.case_email_text_view));
        Assert.Equal("ann@example.com", Text(list, 1, Designer.Id.case_email_recipients_text_view));
    }
}
