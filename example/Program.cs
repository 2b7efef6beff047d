// The library's one short example: it creates the services as the survey responder app does and
// walks every job against the stand-ins in stubs/.
// Arguments: the API's base address, a contact code and an on-demand route.
using System.ComponentModel.DataAnnotations;
using BlazorApplicationInsights;
using Microsoft.Extensions.Logging;
using QuaneRix.SurveyResponder.Shared.Services;
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

// Exactly three arguments are needed; exit code 2 marks wrong usage, apart from 1, which marks a
// failed step or a thrown error.
if (args.Length != 3)
{
    Console.WriteLine("usage: dotnet run --project example -- <api base address> <contact code> <on-demand route>");
    return 2;
}
var (code, route) = (args[1], args[2]);

var http = new HttpClient { BaseAddress = new Uri(args[0]) };
using var loggerFactory = LoggerFactory.Create(logging => logging.AddConsole());
var telemetry = new ConsoleApplicationInsights();
var surveys = new SurveyService(http, loggerFactory.CreateLogger<SurveyService>(), telemetry);
var contactCodes = new ContactCodeService(http, loggerFactory.CreateLogger<ContactCodeService>(), telemetry);
var content = new ContentService(http, loggerFactory.CreateLogger<ContentService>(), telemetry);
var onDemand = new OnDemandSurveyService(http, loggerFactory.CreateLogger<OnDemandSurveyService>(), telemetry);
var preview = new PreviewService(http, loggerFactory.CreateLogger<PreviewService>(), telemetry);

try
{
    // A survey, from its contact code to the completed run.
    var documentGuid = Guid.Parse(await contactCodes.GetDocQueueGuidAsync(code));
    // Guid.Parse above throws FormatException when the code's text is not a GUID; that lands in
    // the catch block and ends with exit code 1.
    Console.WriteLine($"contact code {code}: document {documentGuid}");
    var opened = await surveys.GetSurveyAsync(documentGuid);
    // The detail text is built before Report runs, even when the call failed, so it reads Payload
    // only through ?. and can't throw on a null payload.
    if (!Report("survey", opened, $"{opened.Payload?.SurveyHeading} ({opened.Payload?.SurveyQuestions.Count} questions)"))
        return 1;
    var survey = opened.Payload!;
    Console.WriteLine($"colour: {await content.GetSurveyColor(survey.SurveyId)}");
    Console.WriteLine($"header: {await content.GetTemplatesContentBySurveyAsync(survey.SurveyId, "header")}");
    var recaptcha = await content.GetTemplatesContentByDocumentAsync(documentGuid);
    Console.WriteLine($"reCAPTCHA page: {recaptcha.HeaderContent} / {recaptcha.SubHeaderLabel}: {recaptcha.SubHeaderText}");
    // Report's result is ignored here: a failed reCAPTCHA check is printed but the run goes on.
    Report("reCAPTCHA", await surveys.VerifyReCAPTCHAToken("token-from-the-widget"));

    var begun = await surveys.BeginSurveyAsync(new BeginSurveyRequest
    {
        SurveyId = survey.SurveyId, CampaignId = survey.CampaignId, ContactId = survey.ContactId,
        CampaignContactQueueId = survey.CampaignContactQueueId, CampaignContactTargetId = survey.CampaignContactTargetId,
        DocumentQueueId = survey.DocumentQueueId
    });
    // A failed begin ends the program, since every later answer and the completion need the run's
    // SurveyHistoryId.
    if (!Report("begin", begun, $"run {begun.Payload?.SurveyHistoryId}"))
        return 1;
    var run = begun.Payload!;
    foreach (var question in survey.SurveyQuestions)
    {
        // The answer is stored on the question object itself, so survey.SurveyQuestions carries
        // every answer into the completion request, even answers that failed validation and were
        // never recorded.
        question.SurveyAnswer = AnswerFor(question);
        // The question is validated with its new answer; an invalid one is printed and skipped,
        // not sent.
        if (Valid($"question {question.FieldName}", question))
            Report($"answer {question.FieldName}", await surveys.RecordSurveyAnswerAsync(new RecordSurveyAnswerRequest
            {
                SurveyHistoryId = run.SurveyHistoryId, SdtSurveyId = run.SdtSurveyId, SurveyQuestion = question
            }));
    }

    var countries = await surveys.GetCountryList();
    var states = await surveys.GetStatesListAsync();
    Console.WriteLine($"countries: {string.Join(", ", countries.Select(c => c.Value))}");
    Console.WriteLine($"states: {string.Join(", ", states.Select(s => $"{s.Abbreviation} ({s.Country})"))}");
    // Country is the first listed country and State the first state of that country; an empty
    // country list or a country with no states throws, which the catch block turns into exit code
    // 1.
    var contact = new SurveyContact
    {
        FirstName = "Ada", LastName = "Lovelace", JobTitle = "Engineer", CompanyName = "Analytical Engines",
        Address = "1 Main St", City = "Springfield", Country = countries[0].Value,
        State = states.First(s => s.Country == countries[0].Value).Abbreviation, Zip = "62701",
        Phone = "555-0100", Email = "ada@example.com"
    };
    if (Valid("contact", contact))
        Report("complete", await surveys.CompleteSurveyAsync(new CompleteSurveyRequest
        {
            SurveyId = survey.SurveyId, CampaignId = survey.CampaignId, DocumentQueueId = survey.DocumentQueueId,
            SurveyHistoryId = run.SurveyHistoryId, SurveyContact = contact, SurveyQuestions = survey.SurveyQuestions
        }));

    // On demand: the campaign of a route and the survey it leads to.
    var campaign = await onDemand.GetCampaignAsync(route);
    Console.WriteLine($"campaign {campaign.CampaignId}: {campaign.Slug}");
    Console.WriteLine($"on-demand header: {await content.GetTemplatesByOnDemandRoute(route, "header")}");
    var redirect = await onDemand.RedirectToSurveyAsync(new OnDemandSurveyContact
    {
        FirstName = "Ada", LastName = "Lovelace", CorporateEmail = "ada@example.com", Title = "Engineer",
        Company = "Analytical Engines", Phone = "555-0100", Route = route
    });
    Report("redirect", redirect, $"document {redirect.Payload}");

    // Preview of the campaign's survey.
    var previewed = await preview.GetSurveyAsync(survey.CampaignId);
    // The preview uses the campaign of the contact-code survey, not the campaign read through the
    // route.
    Report("preview", previewed, previewed.Payload?.SurveyHeading);
    // Exit code 0 even when reCAPTCHA, answers, completion, redirect or preview failed; only a
    // failed open or begin, or a thrown error, gives 1.
    return 0;
}
catch (Exception exc)
{
    // Flush what ServiceBase logged before the error is printed.
    loggerFactory.Dispose();
    Console.WriteLine($"error: {exc.Message}");
    return 1;
}

// On success prints "step: ok detail", and TrimEnd drops the trailing space when detail is null
// ("reCAPTCHA: ok " becomes "reCAPTCHA: ok"); on failure prints the messages joined by "; ".
// Returns the success flag so callers can stop.
static bool Report(string step, ServiceResponse response, string? detail = null)
{
    Console.WriteLine(response.Success ? $"{step}: ok {detail}".TrimEnd() : $"{step}: failed: {string.Join("; ", response.Messages)}");
    return response.Success;
}

// validateAllProperties: true makes the validator check every attribute, such as format rules, not
// only Required; errors are printed on one line joined by "; ".
static bool Valid(string step, object model)
{
    var results = new List<ValidationResult>();
    if (Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true))
        return true;
    Console.WriteLine($"{step}: invalid: {string.Join("; ", results.Select(r => r.ErrorMessage))}");
    return false;
}

// The first option of a choice question, or a line of text.
static SurveyAnswer AnswerFor(SurveyQuestion question)
{
    var first = question.SurveyAnswers.FirstOrDefault();
    // QuestionType is text, so it is compared with the enum member's name. A check-box question
    // gets one entry per option with only the first selected: options A, B, C give A selected, B
    // and C not.
    if (question.QuestionType == nameof(SurveyQuestionTypeEnum.CheckBox))
        return new SurveyAnswer
        {
            CheckBoxAnswers = question.SurveyAnswers.Select(a => new SurveyCheckBoxAnswer
            {
                QuestionAnswerId = a.SurveyQuestionAnswerId, AnswerText = a.AnswerValue, IsSelected = a == first
            }).ToList()
        };
    // Any other question type that has options gets its first option as the radio-button answer.
    if (first != null)
        return new SurveyAnswer { RadioButtonAnswer = new SurveyRadioButtonAnswer { QuestionAnswerId = first.SurveyQuestionAnswerId, AnswerText = first.AnswerValue } };
    return new SurveyAnswer { TextAnswer = new SurveyTextAnswer { AnswerText = "Please send the recording." } };
}
