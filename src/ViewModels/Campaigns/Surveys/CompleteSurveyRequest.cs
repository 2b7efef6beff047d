/*
 * Everything sent to finish a survey: the identifying ids, the contact details entered, and the
 * full list of questions with their answers.
 */
using QuaneRix.EllazoV2.Data.Models;
using System.Collections.Generic;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class CompleteSurveyRequest
    {
        public int SurveyId { get; set; }
        public int CampaignId { get; set; }
        public int DocumentQueueId { get; set; }
        public int SurveyHistoryId { get; set; }
        public SurveyContact SurveyContact { get; set; }
        public List<SurveyQuestion> SurveyQuestions { get; set; }
    }
}
