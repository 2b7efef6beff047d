namespace QuaneRix.EllazoV2.Data
{
    /// <summary>
    /// Step a taker makes through a survey.
    /// </summary>
    public enum SurveyProgressActionEnum
    {
        Next,
        Previous
    }
}
