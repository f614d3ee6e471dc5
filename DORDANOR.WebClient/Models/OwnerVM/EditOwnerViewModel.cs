/*
 * Edit form for an owner: the name is required and at most 20 characters, and LastModifiedDate
 * returns as text in a hidden field.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.OwnerVM
{
    public class EditOwnerViewModel
    {
        public int ID { get; set; }

        [StringLength(20, ErrorMessage = "Owner Name cannot exceed 20 characters!"), Required]
        [DisplayName("Owner Name")]
        public string Name { get; set; }

        [HiddenInput]
        public string LastModifiedDate { get; set; }
    }
}
