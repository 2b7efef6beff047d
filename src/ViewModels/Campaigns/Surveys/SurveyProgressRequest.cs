/*
 * Reports a progress action for a survey history, optionally naming the last answered question
 * version.
 */
using QuaneRix.EllazoV2.Data;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class SurveyProgressRequest
    {
        public int SurveyHistoryId { get; set; }
        public int? SurveyQuestionVersionIdLastAnswered { get; set; }
        public SurveyProgressActionEnum SurveyProgressAction { get; set; }
    }
}
