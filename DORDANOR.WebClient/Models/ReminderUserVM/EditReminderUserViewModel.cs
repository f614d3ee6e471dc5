/*
 * Edit form for a reminder recipient, with the creation limits on name, email and phone, plus the
 * active flag and LastModifiedDate, which is posted back as text from a hidden field.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.ReminderUserVM
{
    public class EditReminderUserViewModel
    {
        /// <summary>
        /// Shown without validation, unlike the 20-character rule on creation.
        /// </summary>
        [DisplayName("User ID")]
        public string ID { get; set; }

        [StringLength(50, ErrorMessage = "User Name cannot exceed 50 characters!"), Required]
        [DisplayName("User Name")]
        public string Name { get; set; }

        [StringLength(50, ErrorMessage = "Email Address cannot exceed 50 characters!"), Required]
        [DisplayName("Email Address")]
        public string Email { get; set; }

        [StringLength(20, ErrorMessage = "Phone No. cannot exceed 20 characters!")]
        [DisplayName("Phone No.")]
        public string PhoneNo { get; set; }

        [DisplayName("Is Active?")]
        public bool IsActive { get; set; }

        [HiddenInput]
        public string LastModifiedDate { get; set; }
    }
}
