/*
 * An id and display value pair for a selectable list entry.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels
{
    public class SelectListItem
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
