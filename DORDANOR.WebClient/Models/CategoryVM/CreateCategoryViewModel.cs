using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace DORDANOR.WebClient.Models.CategoryVM
{
    /// <summary>
    /// Input model for creating a category. Name and PrefixChar are required, and NextSerialNo must
    /// be between 1 and int.MaxValue, so zero or a negative number fails validation. StringLength
    /// caps only the maximum length, so a prefix of one or two characters is also accepted.
    /// </summary>
    public class CreateCategoryViewModel
    {
        /// <summary>
        /// Category Name
        /// </summary>
        [StringLength(25, ErrorMessage="Category Name cannot exceed 25 characters!" ), Required]
        [DisplayName("Category Name")]
        public string Name { get; set; }

        /// <summary>
        /// Category Description.
        /// </summary>
        [StringLength(50, ErrorMessage="Description cannot exceed 50 characters!" )]
        public string Description { get; set; }

        /// <summary>
        /// Category Remarks.
        /// </summary>
        [StringLength(250, ErrorMessage="Remarks cannot exceed 250 characters!" )]
        public string Remarks { get; set; }

        /// <summary>
        /// The prefix character of equipment id and asset no under this category
        /// </summary>
        [Required]
        [DisplayName("Prefix Characters")]
        [StringLength(3, ErrorMessage = "Prefix Characters cannot exceed 3 characters!")]
        public string PrefixChar { get; set; }

        /// <summary>
        /// The next serial no to be assigned to new equipment under this category.
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage="Only positive number is allowed!")]
        [Required]
        [DisplayName("Next Serial No.")]
        public int NextSerialNo { get; set; }

    }
}
