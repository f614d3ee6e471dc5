/*
 * Upload form for adding a document to one equipment, whose ID travels in a hidden field. File
 * binds from the posted upload, so the form must use multipart/form-data encoding; both the name
 * and the file are required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace DORDANOR.WebClient.Models.DocumentVM
{
    public class AddDocByEqViewModel
    {
        [HiddenInput]
        public string EquipmentID { get; set; }

        [StringLength(50, ErrorMessage = "Document Name cannot exceed 50 characters!")]
        [Required]
        [DisplayName("Document Name")]
        public string DocName { get; set; }

        [Required]
        public HttpPostedFileBase File { get; set; }

        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks { get; set; }
    }
}
