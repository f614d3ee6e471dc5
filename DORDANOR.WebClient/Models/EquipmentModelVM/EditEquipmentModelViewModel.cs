/*
 * Edit form for an equipment model. ManufacturerID is required and Name and Remarks have length
 * caps, while ModelNo has no validation attributes. LastModifiedDate is a hidden field posted back
 * with the form.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace DORDANOR.WebClient.Models.EquipmentModelVM
{
    public class EditEquipmentModelViewModel
    {
		public string ModelNo { get; set; }

        [DisplayName("Model Name")]
        [StringLength(50, ErrorMessage = "Model Name cannot exceed 50 characters!")]
        public string Name { get; set; }

        [DisplayName("Manufacturer")]
        [Required]
        public int ManufacturerID { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }

        [HiddenInput]
        public string LastModifiedDate { get; set; }
    }
}
