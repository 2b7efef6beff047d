/*
 * Header and subheader text deserialized from the content-by-document call in ContentService.
 */
namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class RecaptchaContent
    {
        public string HeaderContent { get; set; }
        public string SubHeaderLabel { get; set; }
        public string SubHeaderText { get; set; }
    }
}
