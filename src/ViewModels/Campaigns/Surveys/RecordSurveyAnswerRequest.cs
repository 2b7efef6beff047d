/*
 * Sends one answered question in full, plus a slim list of questions with answers, along with the
 * history, survey and response ids and a version number.
 */
using System;
using System.Collections.Generic;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class RecordSurveyAnswerRequest
    {
        public int SurveyHistoryId { get; set; }
        public int SdtSurveyId { get; set; }
        public int ResponseId { get; set; }
        public int Version { get; set; }
        public SurveyQuestion SurveyQuestion { get; set; }
        public List<SurveyQuestionSlim> SurveyQuestions { get; set; }
    }
}
