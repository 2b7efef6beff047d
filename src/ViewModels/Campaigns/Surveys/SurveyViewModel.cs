/*
 * The survey page model: ids for the survey, campaign, contact and document queue, headings, a
 * multi-page flag, the questions and the contact. ValidateComplexType makes form validation
 * descend into each question and the contact, so their own rules run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys;

public class SurveyViewModel
{
    public int SurveyId { get; set; }
    public int CampaignId { get; set; }
    public int? ContactId { get; set; }
    public string SurveyHeading { get; set; }
    public string SurveyLabel { get; set; }
    public int? CampaignContactQueueId { get; set; }
    public int? CampaignContactTargetId { get; set; }
    public int DocumentQueueId { get; set; }
    public Guid DocumentQueueGuid { get; set; }
    public int? SurveyHistoryId { get; set; }
    public int? SdtSurveyId { get; set; }
    public bool IsMultiPage { get; set; }
    [ValidateComplexType]
    public List<SurveyQuestion> SurveyQuestions { get; set; }
    [ValidateComplexType]
    public SurveyContact SurveyContact { get; set; }
}
