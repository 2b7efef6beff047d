/*
 * Resolves a contact code to a document-queue identifier by fetching the server's plain-text reply
 * for that code. The call runs inside the inherited ExecuteAsync, so any failure is logged,
 * reported to Application Insights and rethrown to the caller.
 */
using BlazorApplicationInsights;
using Microsoft.Extensions.Logging;
using QuaneRix.SurveyResponder.Shared;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services;

public class ContactCodeService : ServiceBase, IContactCodeService
{
    private readonly HttpClient _http;
    private readonly ILogger<ContactCodeService> _logger;

    public ContactCodeService(HttpClient http, ILogger<ContactCodeService> logger, IApplicationInsights applicationInsights) : base(logger, applicationInsights)
    {
        _http = http;
        _logger = logger;
    }

    public async Task<string> GetDocQueueGuidAsync(string code)
    {
        return await ExecuteAsync(async () => {
            return await _http.GetStringAsync($"api/contactcode/{code}");
        });
    }
}
