/*
 * Edit form for a location, with the same name and remarks limits as creation, plus the ID and
 * LastModifiedDate, which is posted back as text from a hidden field.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.LocationVM
{
    public class EditLocationViewModel
    {
        public int ID { get; set; }

        [StringLength(25, ErrorMessage = "Location Name cannot exceed 25 characters!"), Required]
        [DisplayName("Location Name")]
        public string Name { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }

        [HiddenInput]
        public string LastModifiedDate { get; set; }
    }
}
