/*
 * Contract for fetching template content and a survey's colour, keyed by survey id, document id or
 * on-demand route. Every lookup yields a raw string except the document-keyed one, which returns a
 * typed RecaptchaContent.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

namespace QuaneRix.SurveyResponder.Shared.Services
{
	public interface IContentService
	{
		Task<string> GetTemplatesContentBySurveyAsync(int surveyId, string contentType);
		Task<RecaptchaContent> GetTemplatesContentByDocumentAsync(Guid documentId);
		Task<string> GetTemplatesByOnDemandRoute(string route, string contentType);
		Task<string> GetSurveyColor(int surveyId);
	}
}
