/*
 * Client-side gateway to the survey API: each method sends one HTTP request to a route under
 * api/surveys and deserializes the JSON reply. Every request runs inside a lambda passed to
 * ServiceBase.ExecuteAsync together with the calling method's name. Only answer recording also
 * writes a trace to Application Insights before posting.
 */
using QuaneRix.SurveyResponder.Shared.ViewModels;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using BlazorApplicationInsights;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace QuaneRix.SurveyResponder.Shared.Services
{
    public interface ISurveyService
    {
        Task<ServiceResponse<SurveyViewModel>> GetSurveyAsync(Guid id);
        Task<ServiceResponse> RecordSurveyAnswerAsync(RecordSurveyAnswerRequest surveyAnswerRequest);
        Task<ServiceResponse<BeginSurveyResponse>> BeginSurveyAsync(BeginSurveyRequest beginSurveyRequest);
        Task<ServiceResponse> CompleteSurveyAsync(CompleteSurveyRequest completeSurveyRequest);
        Task<List<SelectListItem>> GetCountryList();
        Task<ServiceResponse> VerifyReCAPTCHAToken(string token);
        Task<List<State>> GetStatesListAsync();
    }
    public class SurveyService : ServiceBase, ISurveyService
    {
        /// <summary>
        /// Routes such as api/surveys/record are relative, so they resolve against this client's
        /// BaseAddress, which must be set where the client is registered.
        /// </summary>
        private readonly HttpClient _http;

        /// <summary>
        /// The logger and Application Insights client go to ServiceBase, whose _appInsights field
        /// RecordSurveyAnswerAsync uses.
        /// </summary>
        public SurveyService(HttpClient http, ILogger<SurveyService> logger, IApplicationInsights applicationInsights) : base(logger, applicationInsights)
        {
            _http = http;
        }
        public async Task<ServiceResponse<SurveyViewModel>> GetSurveyAsync(Guid id)
        {
            return await ExecuteAsync(async () =>
            {
                // GetFromJsonAsync throws HttpRequestException on a non-success status code, so an
                // error status surfaces as an exception inside ExecuteAsync.
                return await _http.GetFromJsonAsync<ServiceResponse<SurveyViewModel>>($"api/surveys/{id}");
            }, nameof(GetSurveyAsync));
        }
        public async Task<ServiceResponse> RecordSurveyAnswerAsync(RecordSurveyAnswerRequest surveyAnswerRequest)
        {
            return await ExecuteAsync(async () =>
            {
                // The whole request is serialized into the trace text and also attached as the
                // Message property, so the answer appears twice in the telemetry entry.
                await _appInsights.TrackTrace("SurveyResponder.SurveyService Recording answer. " + JsonSerializer.Serialize(surveyAnswerRequest), SeverityLevel.Information, new Dictionary<string, object> { { "Message", surveyAnswerRequest } });
                // PostAsJsonAsync does not throw on an error status, so the body is read as a
                // ServiceResponse whatever the status; an empty or non-JSON body makes
                // ReadFromJsonAsync throw instead.
                var httpResponse = await _http.PostAsJsonAsync("api/surveys/record", surveyAnswerRequest);
                return await httpResponse.Content.ReadFromJsonAsync<ServiceResponse>();
            }, nameof(RecordSurveyAnswerAsync));
        }
        public async Task<ServiceResponse<BeginSurveyResponse>> BeginSurveyAsync(BeginSurveyRequest beginSurveyRequest)
        {
            return await ExecuteAsync(async () =>
            {
                // Same pattern as recording: the status code is not checked, so the reply body
                // must deserialize as ServiceResponse<BeginSurveyResponse>.
                var httpResponse = await _http.PostAsJsonAsync("api/surveys/begin", beginSurveyRequest);
                return await httpResponse.Content.ReadFromJsonAsync<ServiceResponse<BeginSurveyResponse>>();
            }, nameof(BeginSurveyAsync));
        }
        public async Task<ServiceResponse> CompleteSurveyAsync(CompleteSurveyRequest completeSurveyRequest)
        {
            return await ExecuteAsync(async () =>
            {
                var httpResponse = await _http.PostAsJsonAsync("api/surveys/complete", completeSurveyRequest);
                return await httpResponse.Content.ReadFromJsonAsync<ServiceResponse>();
            }, nameof(CompleteSurveyAsync));
        }
        /// <summary>
        /// Returns a bare list rather than a ServiceResponse, so this route must reply with a JSON
        /// array.
        /// </summary>
        public async Task<List<SelectListItem>> GetCountryList()
        {
            return await ExecuteAsync(async () =>
            {
                return await _http.GetFromJsonAsync<List<SelectListItem>>("api/surveys/get-countries");
            }, nameof(GetCountryList));

        }

        public async Task<ServiceResponse> VerifyReCAPTCHAToken(string token)
        {
            return await ExecuteAsync(async () =>
            {
                // The token is sent as a JSON string literal body, for example "abc" with its
                // quotes, not wrapped in an object with a named property.
                var httpResponse = await _http.PostAsJsonAsync("api/surveys/verify-recaptcha", token);
                return await httpResponse.Content.ReadFromJsonAsync<ServiceResponse>();
            }, nameof(VerifyReCAPTCHAToken));
        }

        /// <summary>
        /// Same shape as GetCountryList: a bare JSON array, with a non-success status throwing from
        /// GetFromJsonAsync.
        /// </summary>
        public async Task<List<State>> GetStatesListAsync() => await ExecuteAsync(async () => await _http.GetFromJsonAsync<List<State>>("api/surveys/get-states"), nameof(GetStatesListAsync));

    }
}
