/*
 * Contract for on-demand surveys: turning an OnDemandSurveyContact into a string result wrapped in
 * a ServiceResponse, and loading a Campaign from one string that may hold a slug or a campaign id.
 */
using QuaneRix.EllazoV2.Data.Models;
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using System.Net.Http;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services
{
	public interface IOnDemandSurveyService
	{
		Task<ServiceResponse<string>> RedirectToSurveyAsync(OnDemandSurveyContact contact);
		Task<Campaign> GetCampaignAsync(string slugOrCampaignId);
	}
}
