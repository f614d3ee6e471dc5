/*
 * Carries an equipment ID, labelled Equipment, and a status string; validation fails unless both
 * are given.
 */
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.EquipmentVM
{
    public class InactiveDisposeViewModel
    {
    	[Required]
        [DisplayName("Equipment")]
        public string EquipmentID { get; set; }
    	
    	[Required]
        public string Status { get; set; }
    }
}
