/*
 * Opens the feedback survey in the browser after recording an analytics event for it in the side
 * menu, and returns the browser task to the caller.
 */
using System.Threading.Tasks;
using PlatformSDK.Core.Analytics;

namespace Jalvenex.Shared.Services;

public class SendFeedbackServiceImp : SendFeedbackService
{
    private readonly PlatformSDK.Core.Analytics.Analytics analytics;
    private readonly WebBrowserService webBrowserService;
    private const string SUBMIT_FEEDBACK_URL = "https://feedback.example/se/FEEDBACK_SURVEY_ID";

    private const string SideMenu = "SideMenu";

    public SendFeedbackServiceImp(WebBrowserService webBrowserService, PlatformSDK.Core.Analytics.Analytics analytics)
    {
        this.webBrowserService = webBrowserService;
        this.analytics = analytics;
    }

    public Task OpenFeedbackPageAsync()
    {
        // The event is started before the browser call, so it is recorded even if opening the page
        // fails.
        analytics.Start("Services", SideMenu, "Submit Feedback", null);
        return webBrowserService.OpenAsync(SUBMIT_FEEDBACK_URL);
    }
}
