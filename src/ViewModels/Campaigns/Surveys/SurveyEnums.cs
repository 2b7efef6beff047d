/*
 * Enumerations for how a survey question is shown and what type its answer data holds.
 */
using QuaneRix.EllazoV2.Data.Models;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    /// <summary>
    /// No explicit values, so numbering follows declaration order: RadioButton is 0 and ImageButton
    /// 6, and reordering changes any stored numbers.
    /// </summary>
    public enum SurveyQuestionTypeEnum
    {
        RadioButton,
        ComboBox,
        SlideBar,
        CheckBox,
        TextArea,
        Text,
        ImageButton

    }
    public enum SurveyDataTypeEnum
    {
        /// <summary>
        /// EnumMember names serializers that honour it use, such as "integer" for Integer.
        /// </summary>
        [EnumMember(Value = "text")]
        Text,
        [EnumMember(Value = "integer")]
        Integer
    }
}
