/*
 * Form for choosing another equipment to copy from. The maintenance and the target equipment come
 * in hidden fields, and only the source equipment must be chosen.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.ManageReminderUserVM
{
    public class CopyFromEquipmentViewModel
    {
        [HiddenInput]
        public string Maintenance { get; set; }

        [HiddenInput]
        [DisplayName("Equipment ID")]
        public string EquipmentID { get; set; }

        [Required]
        [DisplayName("Copy From Equipment")]
        public string FromEquipmentID { get; set; }
    }
}
