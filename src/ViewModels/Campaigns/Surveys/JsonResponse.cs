/*
 * Identifies a campaign response, optionally with the id of a post template.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

public class JsonResponse
{
    public int CampaignId { get; set; }
    public int ResponseId { get; set; }
    public int? ResponsePostTemplateId { get; set; }
}
