/*
 * Ids returned when a survey starts, identifying its history record.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
public class BeginSurveyResponse
{
    public int SurveyHistoryId { get; set; }
    public int SdtSurveyId { get; set; }
}
