/*
 * Contract for resolving a code string into a document queue GUID, returned as text.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services
{
	public interface IContactCodeService
	{
		public Task<string> GetDocQueueGuidAsync(string code);
	}
}
