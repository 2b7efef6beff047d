/*
 * A reduced question carrying its identity, type, other-prompt label and answer;
 * RecordSurveyAnswerRequest sends a list of these.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
public class SurveyQuestionSlim
{
    public int SurveyId { get; set; }
    public int SurveyQuestionId { get; set; }
    public int SurveyQuestionVersionId { get; set; }
    public string FieldName { get; set; }
    public int DisplayOrder { get; set; }
    public string QuestionType { get; set; }
    public string OtherPromptLabel { get; set; }
    public SurveyAnswer SurveyAnswer { get; set; }
}
