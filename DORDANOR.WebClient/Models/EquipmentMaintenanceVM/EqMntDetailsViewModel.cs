using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models.EquipmentMaintenanceVM
{
    /// <summary>
    /// Read-only details of one maintenance schedule entry for an equipment item. It carries no
    /// validation attributes, so the values are shown as given. LastMaintainDate, NextMaintainDate
    /// and CreatedDate are non-nullable and show as 01-Jan-0001 when unset. ModifiedDate is
    /// nullable, so an entry that was never modified shows blank rather than a default date. The
    /// date-only fields use the dd-MMM-yyyy format, and the audit fields also show the time.
    /// DaysEarlierToAlert counts the days before the due date when the reminder email is sent.
    /// Nothing here checks it against DaysToExpire, and no date in this model is calculated from
    /// the others.
    /// </summary>
    public class EqMntDetailsViewModel
    {
        /// <summary>
        /// Gets or sets the name of the maintenance.
        /// </summary>
        /// <value>The name of the maintenance.</value>
        public string Maintenance{ get; set; }

        /// <summary>
        /// The equipment ID to be maintenance
        /// </summary>
        [DisplayName("Equipment ID")]
        public string EquipmentID { get; set; }

        /// <summary>
        /// Gets or sets the maintenance type ID.
        /// </summary>
        /// <value>The maintenance type ID.</value>
        [DisplayName("Maintenance Type")]
        public string TypeID { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the days to expire.
        /// </summary>
        /// <value>The days to expire.</value>
        [DisplayName("Days To Expire")]
        public int DaysToExpire { get; set; }

        /// <summary>
        /// Gets or sets the NoOfDays for sending Maintenance Reminder Email  to Equipment Admin 
        /// </summary>
        /// <value>The days earlier to alert.</value>
        [DisplayName("Days Earlier To Alert")]
        public int DaysEarlierToAlert { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        [DisplayName("Is Active?")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is external.
        /// </summary>
        /// <value><c>true</c> if this instance is external; otherwise, <c>false</c>.</value>
        [DisplayName("Is External?")]
        public bool IsExternal { get; set; }

        /// <summary>
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>The remarks.</value>
        public string Remarks { get; set; }

        /// <summary>
        /// Gets or sets the reminder message.
        /// Maintenance Reminder Email message that sent out to Equipment Admin 
        /// </summary>
        /// <value>The reminder message.</value>
        public string ReminderMessage { get; set; }

        /// <summary>
        /// Gets or sets the last maintain date.
        /// </summary>
        /// <value>The last maintain date.</value>
        [DisplayName("Last Maintain Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime LastMaintainDate { get; set; }

        /// <summary>
        /// Gets or sets the next maintain date.
        /// </summary>
        /// <value>The next maintain date.</value>
        [DisplayName("Next Maintain Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime NextMaintainDate { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        [DisplayName("Created By")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        [DisplayName("Created Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>The modified by.</value>
        [DisplayName("Modified By")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified date.</value>
        [DisplayName("Modified Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}")]
        public DateTime? ModifiedDate { get; set; }
    }
}
