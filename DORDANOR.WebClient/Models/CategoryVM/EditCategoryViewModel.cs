/*
 * Edit form for a category, whose attributes give the labels and the checks MVC runs on post. Name
 * and PrefixChar are required and capped at 25 and 3 characters, and NextSerialNo must be at least
 * 1, so 0 or a negative number is rejected. LastModifiedDate travels in a hidden field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace DORDANOR.WebClient.Models.CategoryVM
{
    public class EditCategoryViewModel
    {
        public int ID { get; set; }

        [StringLength(25, ErrorMessage = "Category Name cannot exceed 25 characters!")]
		[Required]
        [DisplayName("Category Name")]
        public string Name { get; set; }

        [StringLength(50, ErrorMessage = "Description cannot exceed 50 characters!")]
        public string Description { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }

		[Required]
		[DisplayName("Prefix Characters")]
		[StringLength(3, ErrorMessage = "Prefix Characters cannot exceed 3 characters!")]
		public string PrefixChar { get; set; }

		[Required]
		[Range(1, int.MaxValue, ErrorMessage = "Only positive number is allowed!")]
		[DisplayName("Next Serial No.")]
		public int NextSerialNo { get; set; }

        [HiddenInput]
        public string LastModifiedDate { get; set; }
    }
}
