/*
 * Display shape of one transfer record: the equipment, the location and station as names, and who
 * made the transfer and when, shown to the second.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.TransferHistoryVM
{
    public class TransferHistoryDetailsViewModel
    {
        [DisplayName("Equipment ID")]
        public string EquipmentID { get; set; }

        public string Location { get; set; }

        public string Station { get; set; }

        [DisplayName("Transferred By")]
        public string TransferredBy { get; set; }

        [DisplayName("Transferred Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime TransferredDate { get; set; }
    }
}
