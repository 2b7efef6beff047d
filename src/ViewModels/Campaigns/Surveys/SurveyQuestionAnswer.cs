/*
 * One offered answer for a question version, with a display order, value, score, optional image
 * and hover text, and an optional BranchTo id.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
public class SurveyQuestionAnswer : IOrderedObject
{
    public int SurveyQuestionAnswerId { get; set; }
    public int SurveyQuestionVersionId { get; set; }
    public int DisplayOrder { get; set; }
    [Required]
    public string AnswerValue { get; set; }
    public string AlternateLabel { get; set; }
    [Required]
    public int AnswerScore { get; set; }
    public string ImagePath { get; set; }
    public string Hover { get; set; }
    public int? BranchTo { get; set; }
}
