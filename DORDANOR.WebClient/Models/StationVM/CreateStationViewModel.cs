/*
 * Input form for a new station: a required name of at most 25 characters, a required location, and
 * optional remarks up to 250.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.StationVM
{
    public class CreateStationViewModel
    {
        [Required]
        [DisplayName("Station Name")]
        [StringLength(25, ErrorMessage = "Station Name cannot exceed 25 characters!")]
        public string Name { get; set; }

        [DisplayName("Location")]
        [Required]
        public int LocationID { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }
    }
}
