/*
 * Display shape of a stored document's details, with no validation attributes. The creation time
 * shows as two-digit day, three-letter month, four-digit year and 24-hour time, the same format
 * EppHelper uses on export.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.DocumentVM
{
    public class DocumentDetailsViewModel
    {
        [DisplayName("Document ID")]
        public int DocID { get; set; }

        [DisplayName("Document Name")]
        public string DocName { get; set; }

        [DisplayName("File Name")]
        public string FileName { get; set; }

        [DisplayName("File Extension")]
        public string FileExtension { get; set; }

        public string Remarks { get; set; }

        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }
    }
}
