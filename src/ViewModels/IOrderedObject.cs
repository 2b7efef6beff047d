/*
 * Gives objects a settable integer position for ordering their display.
 */
using System.Net.Http;

namespace QuaneRix.SurveyResponder.Shared.ViewModels
{
	public interface IOrderedObject
	{
		int DisplayOrder { get; set; }
	}
}
