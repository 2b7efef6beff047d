/*
 * Pairs a campaign with a response id for a lead post.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
public class CrmLeadPostRequest
{
    public int CampaignId { get; set; }
    public int ResponseId { get; set; }
}
