/*
 * Carries a transfer request for one piece of equipment: the equipment and destination location
 * are required, the current location and station are display strings, and the destination station
 * may be left empty. Each property only stores and returns its private field.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing.Printing;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.TransferHistoryVM
{
    public class TransferEquipmentViewModel
    {

        private string equipmentid;
        /// <summary>
        /// The equipment ID is a string, so Required rejects both null and empty values.
        /// </summary>
        [Required]
        [DisplayName("Equipment")]
        public string EquipmentID
        {
            set { this.equipmentid = value; }
            get { return this.equipmentid; }
        }

        private string currentlocation;
        [DisplayName("Current Location")]
        public string CurrentLocation
        {
            set { this.currentlocation = value; }
            get { return this.currentlocation; }
        }

        private string currentstation;
        [DisplayName("Current Station")]
        public string CurrentStation
        {
            set { this.currentstation = value; }
            get { return this.currentstation; }
        }
        /// <summary>
        /// As a non-nullable int, an unset destination location reads as 0 rather than null.
        /// </summary>
        private int tolocationid;
        [Required]
        [DisplayName("To Location")]
        public int ToLocationID
        {
            set { this.tolocationid = value; }
            get { return this.tolocationid; }
        }

        /// <summary>
        /// Nullable so a transfer can name a location without a station; an empty selection binds
        /// to null instead of failing.
        /// </summary>
        private Nullable<int> tostationid;
        [DisplayName("To Station")]
        public Nullable<int> ToStationID
        {
            set { this.tostationid = value; }
            get { return this.tostationid; }
        }
    }
}
