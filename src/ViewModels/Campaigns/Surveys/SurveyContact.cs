/*
 * Contact details collected with a survey, checked through data annotations when an owning
 * SurveyViewModel is validated. Ids and names have no validation. Address fields, job title,
 * country and phone are required, each with a length cap. Email is optional but must be well
 * formed and at most 100 characters long. AvailableCountries carries Country entries alongside the
 * contact.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class SurveyContact
    {
        public int? ContactId { get; set; }
        public int? CampaignContactQueueId { get; set; }
        public int? CampaignContactTargetId { get; set; }
        public int CompanyId { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }

        /// <summary>
        /// AllowEmptyStrings = false is already the Required default, so these behave like the
        /// plain Required attributes below: null, empty or whitespace input fails.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [StringLength(100, ErrorMessage = "Job Title too long (100 character limit).")]
        public string? JobTitle { get; set; }
        public string? CompanyName { get; set; }
        [Required(AllowEmptyStrings = false)]
        [StringLength(100, ErrorMessage = "Address too long (100 character limit).")]
        public string? Address { get; set; }
        [Required]
        [StringLength(100, ErrorMessage = "City too long (100 character limit).")]
        public string? City { get; set; }
        [Required]
        [StringLength(50, ErrorMessage = "State too long (The 50 character limit).")]
        public string? State { get; set; }
        [Required]
        [StringLength(100, ErrorMessage = "Zip too long (100 character limit).")]
        public string? Zip { get; set; }
        [Required]
        public string? Country { get; set; }
        [Required]
        [Phone(ErrorMessage = "Phone is invalid.")]
        [StringLength(100, ErrorMessage = "Phone too long (100 character limit).")]
        public string? Phone { get; set; }
        [EmailAddress(ErrorMessage = "Email is invalid.")]
        [StringLength(100, ErrorMessage = "Email too long (100 character limit).")]
        public string? Email { get; set; }

        public List<Country>? AvailableCountries { get; set; }
        public string? ContactInfoConfirmation { get; set; }
    }
}
