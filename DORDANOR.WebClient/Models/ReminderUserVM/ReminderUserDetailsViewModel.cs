/*
 * Read-only view of a reminder user with contact details, an active flag and audit fields. Display
 * attributes set the labels and format both dates as dd-MMM-yyyy HH:mm:ss. ModifiedDate is
 * nullable and can be empty, while IsActive is a plain Boolean that always holds true or false.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.ReminderUserVM
{
    public class ReminderUserDetailsViewModel
    {
        [DisplayName("User ID")]
        public string UserID { get; set; }

        [DisplayName("User Name")]
        public string UserName { get; set; }

        [DisplayName("Email Address")]
        public string Email { get; set; }

        [DisplayName("Phone No.")]
        public string PhoneNo { get; set; }

        [DisplayName("Is Active?")]
        public Boolean IsActive { get; set; }

        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }

        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }

        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
