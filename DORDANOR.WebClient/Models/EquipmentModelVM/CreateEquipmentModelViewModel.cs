using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace DORDANOR.WebClient.Models.EquipmentModelVM
{
    /// <summary>
    /// Input model for creating an equipment model. ModelNo is required and must be 1 to 30
    /// characters with no whitespace anywhere, so "AB 12" is rejected. ManufacturerID is a
    /// non-nullable int, so Required cannot catch a missing value. It binds as 0 when absent unless
    /// the form posts nothing for the field.
    /// </summary>
    public class CreateEquipmentModelViewModel
    {
        /// <summary>
        /// Model No. of equipment.
        /// </summary>
        [RegularExpression("^[^\\s]+$", ErrorMessage = "White space character is not allowed in Model No!")]
        [Required]
        [DisplayName("Model No.")]
        [StringLength(30, ErrorMessage = "Model No. cannot exceed 30 characters!" )]
        public string ModelNo { get; set; }

        /// <summary>
        /// Model Name of equipment
        /// </summary>
        [StringLength(50, ErrorMessage="Model Name cannot exceed 50 characters!" )]
        [DisplayName("Model Name")]
        public string Name { get; set; }

        /// <summary>
        /// The manufacturer ID of equipment
        /// </summary>
        [DisplayName("Manufacturer")]
        [Required]
        public int ManufacturerID { get; set; }

        /// <summary>
        /// Remarks
        /// </summary>
        [StringLength(250, ErrorMessage="Remarks cannot exceed 250 characters!" )]
        public string Remarks { get; set; }

    }
}
