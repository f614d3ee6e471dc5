/*
 * Display shape of one equipment item with its related records already turned into text:
 * manufacturer, location, station, vendor, owner and category are names rather than keys. It
 * carries a transfer's author and time alongside the creation and modification audit fields, and
 * has no validation attributes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.EquipmentVM
{
    public class EquipmentDetailsViewModel
    {
        [DisplayName("Equipment ID")]
        public string EquipmentID { get; set; }

        [DisplayName("Equipment Name")]
        public string EquipmentName { get; set; }

        [DisplayName("Serial No.")]
        public string SerialNo { get; set; }

        [DisplayName("Asset No.")]
        public string AssetNo { get; set; }

        [DisplayName("Model No.")]
        public string ModelNo { get; set; }

        public string Manufacturer { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        public string Station { get; set; }

        public string Vendor { get; set; }

        public string Owner { get; set; }

        [DisplayName("Transferred By")]
        public string TransferredBy { get; set; }

        /// <summary>
        /// Unlike ModifiedDate it cannot be null, and it is shown down to the second.
        /// </summary>
        [DisplayName("Transferred Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime TransferredDate { get; set; }

        public string Category { get; set; }

        [DisplayName("Require Calibration?")]
        public bool RequireCalibration { get; set; }

        [DisplayName("Is Disposed?")]
        public bool IsDisposed { get; set; }

        [DisplayName("Is Active?")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Date only, while the other times add hours, minutes and seconds.
        /// </summary>
        [DisplayName("Received Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime ReceivedDate { get; set; }

        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }

        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Null when the item was never modified, which gives an empty field or exported cell.
        /// </summary>
        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
