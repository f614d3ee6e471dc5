/*
 * Display shape of an owner, with audit fields labelled through DisplayName; times show as day,
 * three-letter month, year and 24-hour time.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.OwnerVM
{
    public class OwnerDetailsViewModel
    {
        [DisplayName("Owner ID")]
        public int OwnerID { get; set; }

        [DisplayName("Owner Name")]
        public string OwnerName { get; set; }

        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }

        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Null for an owner never modified, which gives an empty field or exported cell.
        /// </summary>
        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
