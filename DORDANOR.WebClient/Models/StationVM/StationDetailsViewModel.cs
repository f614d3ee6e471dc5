/*
 * Display shape of a station, with its location as a name rather than a key. Created and modified
 * times show as day, three-letter month, year and 24-hour time.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.StationVM
{
    public class StationDetailsViewModel
    {
        [DisplayName("Station ID")]
        public int StationID { get; set; }

        [DisplayName("Station Name")]
        public string StationName { get; set; }

        public string Location { get; set; }

        public string Remarks { get; set; }

        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }

        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Null for a station never modified, which leaves the field empty.
        /// </summary>
        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
