/*
 * Display data for one vendor: its ID, name and remarks, plus who created and last modified it and
 * when, each with a display label.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace DORDANOR.WebClient.Models.VendorVM
{
    public class VendorDetailsViewModel
    {
        [DisplayName("Vendor ID")]
        public int VendorID { get; set; }
        [DisplayName("Vendor Name")]
        public string VendorName { get; set; }
        public string Remarks { get; set; }
        [DisplayName("Created By")]
        public string CreatedBy { get; set; }
        /// <summary>
        /// Dates render as a two-digit day, an abbreviated month name, a four-digit year and
        /// 24-hour time with seconds.
        /// </summary>
        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }
        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }
        /// <summary>
        /// ModifiedDate is nullable, so a vendor that has never been modified has no value and
        /// shows nothing.
        /// </summary>
        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
