/*
 * A country entry with an id, a short abbreviation and a display name.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

public class Country
{
    public int Id { get; set; }
    public string Abbreviation { get; set; }
    public string Name { get; set; }
}
