/*
 * Contract for loading a survey view model by integer campaign id, unlike ISurveyService, which
 * takes a Guid.
 */
using System.Net.Http;
using System.Threading.Tasks;
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

namespace QuaneRix.SurveyResponder.Shared.Services
{
	public interface IPreviewService
	{
		Task<ServiceResponse<SurveyViewModel>> GetSurveyAsync(int campaignId);
	}
}
