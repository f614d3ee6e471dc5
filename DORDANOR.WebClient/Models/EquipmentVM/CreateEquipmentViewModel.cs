/*
 * Input form for registering equipment. The ID, name, model, location, owner, category and
 * received date are required, while vendor and station are nullable so they may be left empty.
 * Text fields are length-capped, and the received date is edited as day, three-letter month and
 * year.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.EquipmentVM
{
    public class CreateEquipmentViewModel
    {
        /// <summary>
        /// At most 20 characters here, while the edit form shows the ID without validating it.
        /// </summary>
        [Required]
        [DisplayName("Equipment ID")]
        [StringLength(20, ErrorMessage = "Equipment ID cannot exceed 20 characters!")]
        public string ID { get; set; }

        [Required]
        [DisplayName("Equipment Name")]
        [StringLength(50, ErrorMessage = "Equipment Name cannot exceed 50 characters!")]
        public string Name { get; set; }

        [DisplayName("Serial No.")]
        [StringLength(50, ErrorMessage = "Serial No. cannot exceed 50 characters!")]
        public string SerialNo { get; set; }

        [DisplayName("Asset No.")]
        [StringLength(50, ErrorMessage = "Asset No. cannot exceed 50 characters!")]
        public string AssetNo { get; set; }

        [Required]
        [DisplayName("Model")]
        public string ModelNo { get; set; }

        [StringLength(250, ErrorMessage = "Description cannot exceed 250 characters!")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an empty choice binds as null and passes.
        /// </summary>
        [DisplayName("Vendor")]
        public int? VendorID { get; set; }

        /// <summary>
        /// An empty post fails, because a non-nullable int cannot hold an empty value.
        /// </summary>
        [Required]
        [DisplayName("Location")]
        public int LocationID { get; set; }

        /// <summary>
        /// Nullable like VendorID, so equipment can be registered at a location without a station.
        /// </summary>
        [DisplayName("Station")]
        public int? StationID { get; set; }

        [Required]
        [DisplayName("Owner")]
        public int OwnerID { get; set; }

        [Required]
        [DisplayName("Category")]
        public int CategoryID { get; set; }

        [Required]
        [DisplayName("Received Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime ReceivedDate { get; set; }

        [DisplayName("Require Calibration?")]
        public bool RequireCalibration { get; set; }
    }
}
