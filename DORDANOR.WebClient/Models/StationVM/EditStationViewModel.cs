/*
 * Holds the fields of a station edit form, each a plain property over a private field, with
 * data-annotation attributes that MVC validation and display helpers read when the form is
 * rendered and posted back.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing.Printing;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Models.StationVM
{
    public class EditStationViewModel
    {

        private int _id;
        public int ID
        {
            set { this._id = value; }
            get { return this._id; }
        }


        private string _name;
        /// <summary>
        /// Name must be present and at most 25 characters; a longer value fails validation with the
        /// given message.
        /// </summary>
        [Required]
        [DisplayName("Station Name")]
        [StringLength(25, ErrorMessage = "Station Name cannot exceed 25 characters!")]
        public string Name
        {
            set { this._name = value; }
            get { return this._name; }
        }
        private int _locationid;
        [DisplayName("Location")]
        [Required]
        public int LocationID
        {
            set { this._locationid = value; }
            get { return this._locationid; }
        }

        private string _remarks;
        /// <summary>
        /// Remarks is optional but capped at 250 characters.
        /// </summary>
        [StringLength(250, ErrorMessage = "Remarks cannot exceed 250 characters!")]
        public string Remarks
        {
            set { this._remarks = value; }
            get { return this._remarks; }
        }


        private string _lastModifiedDate;
        /// <summary>
        /// Rendered as a hidden field, so the value set when the form is built is posted back with
        /// the edit; kept as a string, so binding does no date parsing.
        /// </summary>
        [HiddenInput]
        public string LastModifiedDate
        {
            set { this._lastModifiedDate = value; }
            get { return this._lastModifiedDate; }
        }

    }
}
