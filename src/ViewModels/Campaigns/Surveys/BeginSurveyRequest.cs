/*
 * Ids sent to start a survey; contact, queue and target ids may be null, while the others always
 * carry a value.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
public class BeginSurveyRequest
{
    public int SurveyId { get; set; }
    public int CampaignId { get; set; }
    public int? ContactId { get; set; }
    public int? CampaignContactQueueId { get; set; }
    public int? CampaignContactTargetId { get; set; }
    public int DocumentQueueId { get; set; }
    public int CompanyId { get; set; }
}
