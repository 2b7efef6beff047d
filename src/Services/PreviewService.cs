/*
 * Loads a survey for preview by campaign id, received wrapped in a ServiceResponse. The call runs
 * through ExecuteAsync, which logs and reports any exception before rethrowing it.
 */
using BlazorApplicationInsights;
using Microsoft.Extensions.Logging;
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services
{
    public class PreviewService : ServiceBase, IPreviewService
    {
        private readonly HttpClient _http;

        public PreviewService(HttpClient http, ILogger<PreviewService> logger, IApplicationInsights applicationInsights)
          : base(logger, applicationInsights)
        {
            _http = http;
        }
        public async Task<ServiceResponse<SurveyViewModel>> GetSurveyAsync(int campaignId)
        {
            return await ExecuteAsync(async () =>
            {
                // GetFromJsonAsync throws on a non-success status, so HTTP failures reach the
                // caller as exceptions rather than as a failed ServiceResponse.
                return await _http.GetFromJsonAsync<ServiceResponse<SurveyViewModel>>($"api/preview/{campaignId}");
            });
        }

    }
}
