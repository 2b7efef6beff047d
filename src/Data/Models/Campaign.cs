namespace QuaneRix.EllazoV2.Data.Models
{
    /// <summary>
    /// Campaign as the on-demand service loads it; either key finds it.
    /// </summary>
    public class Campaign
    {
        public int CampaignId { get; set; }
        public string Slug { get; set; }
    }
}
