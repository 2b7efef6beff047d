/*
 * Runs the validator over SurveyQuestion, SurveyContact and OnDemandSurveyContact and compares the
 * exact error messages in the order reported, then checks that ReCAPTCHAVerifyResponse reads a
 * reCAPTCHA siteverify reply. Contact and OnDemandContact build models that pass, which the tests
 * then alter to trip chosen rules.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using QuaneRix.SurveyResponder.Shared;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using Xunit;

namespace QuaneRix.SurveyResponder.Shared.Tests;

public class ValidationRuleTests
{
    private static List<string> Errors(object model)
    {
        var results = new List<ValidationResult>();
        // validateAllProperties: true is needed for the phone and email format checks; without it
        // only Required attributes run.
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.Select(r => r.ErrorMessage!).ToList();
    }

    /// <summary>
    /// Names, company and email are left unset and this still passes, so SurveyContact doesn't
    /// require them and its email check accepts a missing value.
    /// </summary>
    private static SurveyContact Contact() => new SurveyContact
    {
        JobTitle = "Buyer", Address = "1 Main St", City = "Springfield", State = "IL",
        Zip = "62701", Country = "United States", Phone = "555-0100"
    };

    private static OnDemandSurveyContact OnDemandContact() => new OnDemandSurveyContact
    {
        FirstName = "Ada", LastName = "Lovelace", CorporateEmail = "ada@example.com",
        Title = "Engineer", Company = "Analytical", Phone = "555-0100"
    };

    [Fact]
    public void SurveyQuestionRequiresAnAnswerOnlyWhenRequired()
    {
        // Each of these counts as unanswered: no answer, check boxes with none selected, a radio
        // answer with only a space for text and no id, and empty text.
        var unanswered = new SurveyAnswer?[]
        {
            null,
            new SurveyAnswer { CheckBoxAnswers = new() { new SurveyCheckBoxAnswer { AnswerText = "Red" } } },
            new SurveyAnswer { RadioButtonAnswer = new SurveyRadioButtonAnswer { AnswerText = " " } },
            new SurveyAnswer { TextAnswer = new SurveyTextAnswer { AnswerText = "" } }
        };
        foreach (var answer in unanswered)
            Assert.Equal(new[] { "Answer is required." }, Errors(new SurveyQuestion { IsRequired = true, SurveyAnswer = answer! }));

        var answered = new SurveyAnswer { CheckBoxAnswers = new() { new SurveyCheckBoxAnswer { IsSelected = true } } };
        // A selected check box needs no text to count as an answer.
        Assert.Empty(Errors(new SurveyQuestion { IsRequired = true, SurveyAnswer = answered }));
        Assert.Empty(Errors(new SurveyQuestion { IsRequired = false }));
    }

    [Fact]
    public void SurveyContactNamesMissingFieldsAndChecksPhoneAndEmail()
    {
        Assert.Empty(Errors(Contact()));

        var missing = Contact();
        missing.JobTitle = "";
        missing.City = null;
        // An empty string fails Required like null, and both errors come back in this order.
        Assert.Equal(new[] { "The JobTitle field is required.", "The City field is required." }, Errors(missing));

        var badPhone = Contact();
        badPhone.Phone = "call me";
        Assert.Equal(new[] { "Phone is invalid." }, Errors(badPhone));

        var badEmail = Contact();
        badEmail.Email = "not-an-email";
        Assert.Equal(new[] { "Email is invalid." }, Errors(badEmail));
    }

    [Fact]
    public void OnDemandSurveyContactAsksForEachFieldAndChecksEmailAndPhone()
    {
        Assert.Empty(Errors(OnDemandContact()));
        // An empty contact gets all six custom messages, in this order.
        Assert.Equal(
            new[] { "Please Enter First Name", "Please Enter Last Name", "Please Enter Corporate Email",
                    "Please Enter Title", "Please Enter Company", "Please Enter Phone" },
            Errors(new OnDemandSurveyContact()));

        var bad = OnDemandContact();
        bad.CorporateEmail = "ada.example.com";
        bad.Phone = "call me";
        Assert.Equal(new[] { "Email is invalid.", "Phone is invalid." }, Errors(bad));
    }

    [Fact]
    public void ReCAPTCHAVerifyResponseReadsSiteverifyKeys()
    {
        // Keys such as challenge_ts and error-codes don't follow the camel-case naming of
        // JsonSerializerOptions.Web, so the model has to map them itself for this to pass.
        var json = """{"success":true,"challenge_ts":"2026-12-13T10:15:00Z","hostname":"surveys.test","error-codes":["timeout-or-duplicate"]}""";
        var reply = JsonSerializer.Deserialize<ReCAPTCHAVerifyResponse>(json, JsonSerializerOptions.Web)!;
        Assert.True(reply.Success);
        // Compared in UTC so the result doesn't depend on the machine's time zone.
        Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 0, DateTimeKind.Utc), reply.ChallengeTimestamp.ToUniversalTime());
        Assert.Equal("surveys.test", reply.Hostname);
        Assert.Equal(new[] { "timeout-or-duplicate" }, reply.ErrorCodes);
    }
}
