/*
 * Holds the owner name entered on creation; validation requires it and rejects names longer than
 * 20 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace DORDANOR.WebClient.Models.OwnerVM
{
    public class CreateOwnerViewModel
    {
        /// <summary>
        /// Owner Name
        /// </summary>
        [StringLength(20, ErrorMessage="Owner Name cannot exceed 20 characters!" ), Required]
        [DisplayName("Owner Name")]
        public string Name { get; set; }
    }
}
