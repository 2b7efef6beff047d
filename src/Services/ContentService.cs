/*
 * Fetches survey display content from endpoints under api/content. A color and template text come
 * back as raw strings, keyed by survey id or by route, and header text comes back as JSON keyed by
 * document GUID. Each call is wrapped in the inherited ExecuteAsync, which logs, reports and
 * rethrows exceptions, so callers still see HTTP and deserialization failures.
 */
using BlazorApplicationInsights;
using Microsoft.Extensions.Logging;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services
{
    public class ContentService : ServiceBase, IContentService
    {
        private readonly HttpClient _http;

        public ContentService(HttpClient http, ILogger<ContentService> logger, IApplicationInsights applicationInsights)
          : base(logger, applicationInsights)
        {
            _http = http;
        }
        public async Task<string> GetSurveyColor(int surveyId)
        {
            return await ExecuteAsync(async () =>
            {
                return await _http.GetStringAsync($"api/content/{surveyId}/get-color");
            });
        }
        /// <summary>
        /// contentType becomes the last path segment, so this one method serves any content kind
        /// the server recognizes for a survey.
        /// </summary>
        public async Task<string> GetTemplatesContentBySurveyAsync(int surveyId, string contentType)
        {
            return await ExecuteAsync(async () =>
            {
                return await _http.GetStringAsync($"api/content/{surveyId}/{contentType}");
            });
        }
        public async Task<RecaptchaContent> GetTemplatesContentByDocumentAsync(Guid documentId)
        {
            return await ExecuteAsync(async () =>
            {
                // GetFromJsonAsync deserializes the body into RecaptchaContent; a literal JSON
                // null body yields null rather than an exception.
                return await _http.GetFromJsonAsync<RecaptchaContent>($"api/content/document/{documentId}");
            });
        }

        public async Task<string> GetTemplatesByOnDemandRoute(string route, string contentType)
        {
            return await ExecuteAsync(async () =>
            {
                return await _http.GetStringAsync($"api/content/route/{route}/{contentType}");
            });
        }
    }
}
