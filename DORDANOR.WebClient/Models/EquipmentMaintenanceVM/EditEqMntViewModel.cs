/*
 * Edit form for a maintenance item. Compared with the create form, it drops validation from
 * Maintenance and Equipment ID and adds the active flag and the last and next maintenance dates.
 * It also carries LastModifiedDate back in a hidden field. Both dates are required and edited as
 * day, three-letter month and year.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.EquipmentMaintenanceVM
{
    public class EditEqMntViewModel
    {
        /// <summary>
        /// Bound as posted, with no Required or length check in this model.
        /// </summary>
        public string Maintenance { get; set; }

        [DisplayName("Equipment ID")]
        public string EquipmentID { get; set; }

        [Required]
        [DisplayName("Maintenance Type")]
        public string TypeID { get; set; }

        [Required]
        [StringLength(250, ErrorMessage = "Description cannot exceed 250 characters!")]
        public string Description { get; set; }

        [Required]
        [Range(1, int.MaxValue, ErrorMessage = "Only positive number is allowed!")]
        [DisplayName("Days To Expire")]
        public int DaysToExpire { get; set; }

        [Required]
        [Range(0, int.MaxValue, ErrorMessage = "Negative number is not allowed!")]
        [DisplayName("Days Earlier To Alert")]
        public int DaysEarlierToAlert { get; set; }

        [DisplayName("Is External?")]
        public bool IsExternal { get; set; }

        [DisplayName("Is Active?")]
        public bool IsActive { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }

        [DisplayName("Reminder Message")]
        [StringLength(250, ErrorMessage = "Reminder Message cannot exceed 250 characters!")]
        public string ReminderMessage { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode puts the same day-month-year text in the edit box as the display
        /// uses, so the posted text must parse back to a date.
        /// </summary>
        [Required]
        [DisplayName("Last Maintain Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime LastMaintainDate { get; set; }

        [Required]
        [DisplayName("Next Maintain Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime NextMaintainDate { get; set; }

        /// <summary>
        /// Text rather than a date, so the value written into the page posts back unchanged.
        /// </summary>
        [HiddenInput]
        public string LastModifiedDate { get; set; }
    }
}
