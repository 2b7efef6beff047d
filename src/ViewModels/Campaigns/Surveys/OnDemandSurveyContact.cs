/*
 * Contact form model for on-demand surveys, checked by data annotations. Every field except Route
 * is required, and email and phone must be well formed and at most 100 characters long. Route has
 * no validation.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaneRix.SurveyResponder.Shared.ViewModels.Campaigns.Surveys
{
    public class OnDemandSurveyContact
    {
        [Required(ErrorMessage = "Please Enter First Name")]
        public string FirstName { get; set; }
        [Required(ErrorMessage = "Please Enter Last Name")]
        public string LastName { get; set; }
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default; EmailAddress
        /// accepts null, so Required is what forces a value.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Corporate Email")]
        [EmailAddress(ErrorMessage = "Email is invalid.")]
        [StringLength(100, ErrorMessage = "Email too long (100 character limit).")]
        public string CorporateEmail { get; set; }
        [Required(ErrorMessage = "Please Enter Title")]
        public string Title { get; set; }
        [Required(ErrorMessage = "Please Enter Company")]
        public string Company { get; set; }
        [Required(ErrorMessage = "Please Enter Phone")]
        [Phone(ErrorMessage = "Phone is invalid.")]
        [StringLength(100, ErrorMessage = "Phone too long (100 character limit).")]
        public string Phone { get; set; }
        public string Route { get; set; }

    }
}
