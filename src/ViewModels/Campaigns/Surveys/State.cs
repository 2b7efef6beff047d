/*
 * A state entry: its name, abbreviation and country as text.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

public class State
{
    public string StateName { get; set; }
    public string Abbreviation { get; set; }
    public string Country { get; set; }
}
