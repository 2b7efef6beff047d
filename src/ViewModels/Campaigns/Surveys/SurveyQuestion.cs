/*
 * A survey question with display settings, its offered answers and the respondent's answer, able
 * to check itself for a missing required answer. Validate yields at most one error, tied to
 * SurveyAnswer, and only when IsRequired is set. It inspects checkbox, radio and text answers in
 * that order and judges just the first one present. A slider answer passes, and so does a
 * SurveyAnswer with none of these set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
public class SurveyQuestion : IOrderedObject, IValidatableObject
{
    public int SurveyId { get; set; }
    public int SurveyDetailId { get; set; }
    public int SurveyQuestionId { get; set; }
    public int SurveyQuestionVersionId { get; set; }
    public string FieldName { get; set; }
    public int DisplayOrder { get; set; }
    public bool IsRequired { get; set; }
    public string PrimaryLabel { get; set; }
    public string AlternateLabel { get; set; }
    public string QuestionType { get; set; }
    public int PromptSize { get; set; }
    public bool IncludeOtherPrompt { get; set; }
    public bool ShowIncludeOtherPrompt { get; set; }
    public string PromptOtherLabel { get; set; }
    public int? PageNumber { get; set; }
    public int? MaxSelection { get; set; }
    public decimal SliderMin { get; set; }
    public decimal SliderMax { get; set; }
    public bool HideQuestionNumber { get; set; }
    public SurveyAnswer SurveyAnswer { get; set; }
    public List<SurveyQuestionAnswer> SurveyAnswers { get; set; }
    /// <summary>
    /// Validate runs through IValidatableObject, e.g. when SurveyViewModel's ValidateComplexType
    /// reaches each question; a question that is not required always passes.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // Make sure an answer was selected if question is required
        if(IsRequired && SurveyAnswer == null)
        {
            yield return new ValidationResult("Answer is required.", new[] { "SurveyAnswer" });
        }
        else if(IsRequired && SurveyAnswer != null)
        {
            if(SurveyAnswer.CheckBoxAnswers != null)
            {
                // Example: three checkboxes, all with IsSelected false, give an error, while one
                // selected passes. An empty list also fails, since Any finds nothing.
                if(!SurveyAnswer.CheckBoxAnswers.Where(x => x.IsSelected).Any())
                {
                  yield return new ValidationResult("Answer is required.", new[] { "SurveyAnswer" });
                }
            }
            else if(SurveyAnswer.RadioButtonAnswer != null)
            {
                // Null, empty or whitespace-only text fails, so an answer of a single space is
                // rejected.
                if(String.IsNullOrWhiteSpace(SurveyAnswer.RadioButtonAnswer.AnswerText))
                {
                  yield return new ValidationResult("Answer is required.", new[] { "SurveyAnswer" });
                }
            }
            else if(SurveyAnswer.TextAnswer != null)
            {
                if(String.IsNullOrWhiteSpace(SurveyAnswer.TextAnswer.AnswerText))
                {
                  yield return new ValidationResult("Answer is required.", new[] { "SurveyAnswer" });
                }
            }
        }
    }
}
