/*
 * Login form data: a required employee code and an optional remember-me flag, each with a display
 * label.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace DORDANOR.WebClient.Models
{
    public class LoginModel
    {
        [Required]
        [Display(Name="Employee Code")]
        public string EmployeeCode { get; set; }

        [Display(Name = "Remember Me?")]
        public bool RememberMe { get; set; }
    }
}
