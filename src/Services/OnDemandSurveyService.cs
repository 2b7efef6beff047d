/*
 * Client calls for on-demand surveys: one posts a filled contact form and gets back a wrapped
 * string result, and the other loads a Campaign by slug or id. Both run through ExecuteAsync for
 * logging and exception reporting.
 */
using BlazorApplicationInsights;
using Microsoft.Extensions.Logging;
using QuaneRix.EllazoV2.Data.Models;
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services
{
    public class OnDemandSurveyService : ServiceBase, IOnDemandSurveyService
    {
        private readonly HttpClient _http;

        public OnDemandSurveyService(HttpClient http, ILogger<OnDemandSurveyService> logger, IApplicationInsights applicationInsights)
          : base(logger, applicationInsights)
        {
            _http = http;
        }
        public async Task<ServiceResponse<string>> RedirectToSurveyAsync(OnDemandSurveyContact contact)
        {

            return await ExecuteAsync(async () =>
            {
                // The body is deserialized whatever the HTTP status, letting the server report
                // failure through ServiceResponse.Success and Messages.
                var response = await _http.PostAsJsonAsync("api/ondemand/redirect-to-survey", contact);

                return await response.Content.ReadFromJsonAsync<ServiceResponse<string>>();
            });
        }
        public async Task<Campaign> GetCampaignAsync(string slugOrCampaignId)
        {

            return await ExecuteAsync(async () =>
            {
                // The argument fills a single path segment, so one route accepts either a slug or
                // a numeric id.
                return await _http.GetFromJsonAsync<Campaign>($"api/ondemand/{slugOrCampaignId}/campaign");
            });
        }
    }
}
