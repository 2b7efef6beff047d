using BlazorApplicationInsights;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Logging.Abstractions;
using QuaneRix.SurveyResponder.Shared.Services;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using Xunit;

namespace QuaneRix.SurveyResponder.Shared.Tests;

/// <summary>
/// The real services against the survey API stand-in and its data.json, hosted in-process.
/// </summary>
public class ServiceTests : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// Must match the document GUID in the data file; several tests reach this same survey by
    /// contact code, route and campaign.
    /// </summary>
    private static readonly Guid DocumentGuid = Guid.Parse("6f1c2a9e-4b7d-4e21-9a53-0c8d5e7f3b12");
    private readonly HttpClient _http;
    private readonly ConsoleApplicationInsights _telemetry = new();

    public ServiceTests(WebApplicationFactory<Program> factory) => _http = factory.CreateClient();

    private SurveyService Surveys() => new(_http, NullLogger<SurveyService>.Instance, _telemetry);

    [Fact]
    public async Task GetSurveyOpensTheSurveyOfADocument()
    {
        var response = await Surveys().GetSurveyAsync(DocumentGuid);
        Assert.True(response.Success);
        Assert.Equal(12, response.Payload.SurveyId);
        // This order is relied on below, where index 2 is taken as the text question.
        Assert.Equal(new[] { "RadioButton", "CheckBox", "Text" }, response.Payload.SurveyQuestions.Select(q => q.QuestionType));
    }

    [Fact]
    public async Task ASurveyRunBeginsRecordsAndCompletes()
    {
        var surveys = Surveys();
        var survey = (await surveys.GetSurveyAsync(DocumentGuid)).Payload;
        var begun = await surveys.BeginSurveyAsync(new BeginSurveyRequest { SurveyId = survey.SurveyId, CampaignId = survey.CampaignId });
        Assert.True(begun.Success);
        Assert.Equal(501, begun.Payload.SdtSurveyId);

        var question = survey.SurveyQuestions[2];
        question.SurveyAnswer = new SurveyAnswer { TextAnswer = new SurveyTextAnswer { AnswerText = "More demos" } };
        var recorded = await surveys.RecordSurveyAnswerAsync(new RecordSurveyAnswerRequest
        {
            SurveyHistoryId = begun.Payload.SurveyHistoryId, SdtSurveyId = begun.Payload.SdtSurveyId, SurveyQuestion = question
        });
        Assert.True(recorded.Success);
        // The service must send a trace holding both this wording and the answer text.
        Assert.Contains(_telemetry.Traces, t => t.Contains("Recording answer") && t.Contains("More demos"));

        var completed = await surveys.CompleteSurveyAsync(new CompleteSurveyRequest
        {
            SurveyId = survey.SurveyId, SurveyHistoryId = begun.Payload.SurveyHistoryId,
            SurveyContact = new SurveyContact { City = "Springfield" }, SurveyQuestions = survey.SurveyQuestions
        });
        Assert.True(completed.Success);

        var unknownRun = await surveys.RecordSurveyAnswerAsync(new RecordSurveyAnswerRequest { SurveyHistoryId = -1, SurveyQuestion = question });
        Assert.False(unknownRun.Success);
        Assert.Equal(new[] { "No survey run -1." }, unknownRun.Messages);
    }

    [Fact]
    public async Task CountryAndStateListsAndReCAPTCHA()
    {
        var surveys = Surveys();
        Assert.Equal(new[] { "United States", "Canada" }, (await surveys.GetCountryList()).Select(c => c.Value));
        Assert.Contains(await surveys.GetStatesListAsync(), s => s.Abbreviation == "ON" && s.Country == "Canada");
        Assert.True((await surveys.VerifyReCAPTCHAToken("token-from-widget")).Success);
        var empty = await surveys.VerifyReCAPTCHAToken("");
        Assert.False(empty.Success);
        Assert.Single(empty.Messages);
    }

    [Fact]
    public async Task ContactCodeAndContentCalls()
    {
        var code = new ContactCodeService(_http, NullLogger<ContactCodeService>.Instance, _telemetry);
        Assert.Equal(DocumentGuid.ToString(), await code.GetDocQueueGuidAsync("SPRING7"));

        var content = new ContentService(_http, NullLogger<ContentService>.Instance, _telemetry);
        Assert.Equal("#1f6fb2", await content.GetSurveyColor(12));
        Assert.Equal("Thanks for joining our spring webinar", await content.GetTemplatesContentBySurveyAsync(12, "header"));
        Assert.Equal("Security check", (await content.GetTemplatesContentByDocumentAsync(DocumentGuid)).SubHeaderLabel);
        Assert.Equal("Get the spring webinar recording", await content.GetTemplatesByOnDemandRoute("spring-webinar", "header"));
    }

    [Fact]
    public async Task OnDemandCampaignAndRedirect()
    {
        var onDemand = new OnDemandSurveyService(_http, NullLogger<OnDemandSurveyService>.Instance, _telemetry);
        Assert.Equal(7, (await onDemand.GetCampaignAsync("spring-webinar")).CampaignId);
        // Lookup matches the slug or the campaign id as text, so "7" finds the same campaign.
        Assert.Equal("spring-webinar", (await onDemand.GetCampaignAsync("7")).Slug);
        var redirect = await onDemand.RedirectToSurveyAsync(new OnDemandSurveyContact { Route = "spring-webinar" });
        Assert.True(redirect.Success);
        Assert.Equal(DocumentGuid.ToString(), redirect.Payload);
    }

    [Fact]
    public async Task PreviewLoadsTheSurveyOfACampaign()
    {
        var preview = new PreviewService(_http, NullLogger<PreviewService>.Instance, _telemetry);
        var response = await preview.GetSurveyAsync(7);
        Assert.True(response.Success);
        Assert.Equal(DocumentGuid, response.Payload.DocumentQueueGuid);
    }

    [Fact]
    public async Task AFailedCallIsReportedAndRethrown()
    {
        var code = new ContactCodeService(_http, NullLogger<ContactCodeService>.Instance, _telemetry);
        var error = await Assert.ThrowsAsync<HttpRequestException>(() => code.GetDocQueueGuidAsync("NO-SUCH-CODE"));
        Assert.Contains("404", error.Message);
        // Assert.Single holds only because each test has its own telemetry sink.
        Assert.Equal(error.Message, Assert.Single(_telemetry.Exceptions).Message);
    }
}
