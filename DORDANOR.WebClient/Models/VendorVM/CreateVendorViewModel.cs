/*
 * Input form for a new vendor: the name is required and at most 50 characters, and the remarks are
 * optional up to 250.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.VendorVM
{
    public class CreateVendorViewModel
    {
        [StringLength(50, ErrorMessage = "Vendor Name cannot exceed 50 characters!"), Required]
        [DisplayName("Vendor Name")]
        public string Name { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }
    }
}
