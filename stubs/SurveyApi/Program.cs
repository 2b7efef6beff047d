// Stand-in for the survey API server, which is not part of this project. It serves the routes that
// the library's services call, with replies built from the library's own view models, from a data
// file (the setting DataFile; data.json beside the program by default), and keeps survey runs in
// memory. Google's reCAPTCHA check can't be had here: any non-empty token passes.
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using QuaneRix.EllazoV2.Data.Models;
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

var app = WebApplication.CreateBuilder(args).Build();

var dataFile = app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
var data = JsonSerializer.Deserialize<SurveyData>(File.ReadAllText(dataFile), JsonSerializerOptions.Web)!;
var runs = new ConcurrentDictionary<int, SurveyRun>();
var lastHistoryId = 0;

SurveyViewModel? SurveyOfCampaign(int campaignId) => data.Surveys.FirstOrDefault(s => s.CampaignId == campaignId);
Campaign? FindCampaign(string? slugOrCampaignId) =>
    data.Campaigns.FirstOrDefault(c => c.Slug == slugOrCampaignId || c.CampaignId.ToString() == slugOrCampaignId);
IResult TextOrNotFound(string? text) => text is null ? Results.NotFound() : Results.Text(text);

app.MapGet("api/surveys/{id:guid}", (Guid id) =>
    data.Surveys.FirstOrDefault(s => s.DocumentQueueGuid == id) is { } survey
        ? ServiceResponse<SurveyViewModel>.Succeed(survey)
        : ServiceResponse<SurveyViewModel>.Fail($"No survey for document {id}."));

app.MapPost("api/surveys/begin", (BeginSurveyRequest request) =>
{
    var survey = data.Surveys.FirstOrDefault(s => s.SurveyId == request.SurveyId);
    if (survey is null)
        return ServiceResponse<BeginSurveyResponse>.Fail($"No survey {request.SurveyId}.");
    var historyId = Interlocked.Increment(ref lastHistoryId);
    runs[historyId] = new SurveyRun();
    return ServiceResponse<BeginSurveyResponse>.Succeed(
        new BeginSurveyResponse { SurveyHistoryId = historyId, SdtSurveyId = survey.SdtSurveyId ?? 0 });
});

app.MapPost("api/surveys/record", (RecordSurveyAnswerRequest request) =>
{
    if (!runs.TryGetValue(request.SurveyHistoryId, out var run))
        return ServiceResponse.Fail($"No survey run {request.SurveyHistoryId}.");
    run.Answers[request.SurveyQuestion.SurveyQuestionId] = request.SurveyQuestion;
    return ServiceResponse.Succeed();
});

app.MapPost("api/surveys/complete", (CompleteSurveyRequest request) =>
{
    if (!runs.TryGetValue(request.SurveyHistoryId, out var run))
        return ServiceResponse.Fail($"No survey run {request.SurveyHistoryId}.");
    run.Contact = request.SurveyContact;
    foreach (var question in request.SurveyQuestions ?? new())
        run.Answers[question.SurveyQuestionId] = question;
    run.Completed = true;
    return ServiceResponse.Succeed();
});

app.MapGet("api/surveys/get-countries", () => data.Countries);
app.MapGet("api/surveys/get-states", () => data.States);
app.MapPost("api/surveys/verify-recaptcha", ([FromBody] string? token) =>
    string.IsNullOrEmpty(token) ? ServiceResponse.Fail("The reCAPTCHA token is empty.") : ServiceResponse.Succeed());

app.MapGet("api/contactcode/{code}", (string code) => TextOrNotFound(data.ContactCodes.GetValueOrDefault(code)));

app.MapGet("api/content/{surveyId:int}/get-color", (int surveyId) =>
    TextOrNotFound(data.SurveyColors.GetValueOrDefault(surveyId)));
app.MapGet("api/content/{surveyId:int}/{contentType}", (int surveyId, string contentType) =>
    TextOrNotFound(data.SurveyContent.GetValueOrDefault(surveyId)?.GetValueOrDefault(contentType)));
app.MapGet("api/content/route/{route}/{contentType}", (string route, string contentType) =>
    TextOrNotFound(data.RouteContent.GetValueOrDefault(route)?.GetValueOrDefault(contentType)));
app.MapGet("api/content/document/{documentId:guid}", (Guid documentId) =>
    data.RecaptchaContents.GetValueOrDefault(documentId) is { } content ? Results.Ok(content) : Results.NotFound());

app.MapGet("api/ondemand/{slugOrCampaignId}/campaign", (string slugOrCampaignId) =>
    FindCampaign(slugOrCampaignId) is { } campaign ? Results.Ok(campaign) : Results.NotFound());
app.MapPost("api/ondemand/redirect-to-survey", (OnDemandSurveyContact contact) =>
    FindCampaign(contact.Route) is { } campaign && SurveyOfCampaign(campaign.CampaignId) is { } survey
        ? ServiceResponse<string>.Succeed(survey.DocumentQueueGuid.ToString())
        : ServiceResponse<string>.Fail($"No campaign for route {contact.Route}."));

app.MapGet("api/preview/{campaignId:int}", (int campaignId) =>
    SurveyOfCampaign(campaignId) is { } survey
        ? ServiceResponse<SurveyViewModel>.Succeed(survey)
        : ServiceResponse<SurveyViewModel>.Fail($"No survey for campaign {campaignId}."));

app.Run();

/// <summary>
/// What the data file holds.
/// </summary>
record SurveyData(
    List<Campaign> Campaigns,
    List<SurveyViewModel> Surveys,
    Dictionary<string, string> ContactCodes,
    Dictionary<int, string> SurveyColors,
    Dictionary<int, Dictionary<string, string>> SurveyContent,
    Dictionary<Guid, RecaptchaContent> RecaptchaContents,
    Dictionary<string, Dictionary<string, string>> RouteContent,
    List<SelectListItem> Countries,
    List<State> States);

/// <summary>
/// One survey run, from begin to complete.
/// </summary>
class SurveyRun
{
    public ConcurrentDictionary<int, SurveyQuestion> Answers { get; } = new();
    public SurveyContact? Contact { get; set; }
    public bool Completed { get; set; }
}
