/*
 * Display shape of a category, labelled through DisplayName. The two date formats give a two-digit
 * day, three-letter month, four-digit year and 24-hour time, and EppHelper applies the same format
 * strings when exporting rows.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.CategoryVM
{
    public class CategoryDetailsViewModel
    {
        [DisplayName("Category ID")]
        public int CategoryID { get; set; }

        [DisplayName("Category Name")]
        public string CategoryName { get; set; }

        public string Description { get; set; }

        public string Remarks { get; set; }

        [DisplayName("Prefix Characters")]
        public string PrefixChar { get; set; }

        [DisplayName("Next Serial No.")]
        public int NextSerialNo { get; set; }

        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }

        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }

        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
