/*
 * Answer shapes for each question type. SurveyAnswer holds one slot per kind, and
 * SurveyQuestion.Validate reads the checkbox, radio and text slots. Checkbox answers reuse the
 * radio fields and add IsSelected. Every kind inherits a display order and score from
 * SurveyAnswerBase, which is all a slider answer carries.
 */
using System.Collections.Generic;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class SurveyAnswer
    {
        public SurveyRadioButtonAnswer RadioButtonAnswer { get; set; }
        public List<SurveyCheckBoxAnswer> CheckBoxAnswers { get; set; }
        public SurveyTextAnswer TextAnswer { get; set; }
        public SurveySliderAnswer SliderAnswer { get; set; }
    }

    public class SurveyRadioButtonAnswer : SurveyAnswerBase
    {
        public int QuestionAnswerId { get; set; }
        public string AnswerText { get; set; }
    }
    public class SurveyCheckBoxAnswer : SurveyRadioButtonAnswer
    {
        public bool IsSelected { get; set; }
    }
    public class SurveyTextAnswer : SurveyAnswerBase
    {
        public string AnswerText { get; set; }
    }
    public abstract class SurveyAnswerBase
    {
        public int DisplayOrder { get; set; }
        public int AnswerScore { get; set; }
    }
    public class SurveySliderAnswer : SurveyAnswerBase
    {
    }
}
