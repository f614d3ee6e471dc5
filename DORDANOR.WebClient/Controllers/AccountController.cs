/*
 * Signs employees in and out with forms authentication. A posted employee code goes to the
 * authentication service, and a code granted at least one role gets an encrypted ticket cookie.
 * The ticket's user data holds the role names joined by commas, which
 * FormsAuthentication_OnAuthenticate in Global.asax splits back into the request's roles.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Security;

namespace DORDANOR.WebClient.Controllers
{
    public class AccountController : Controller
    {
        private readonly IAuthenticationService _authenticationService;

        /// <summary>
        /// Reads the roles file path from the EmployeeRolesFile app setting;
        /// FileAuthenticationService resolves a relative path against the application folder.
        /// </summary>
        public AccountController()
            : this(new FileAuthenticationService(System.Configuration.ConfigurationManager.AppSettings["EmployeeRolesFile"]))
        {
        }

        public AccountController(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService;
        }

        [HttpGet]
        public ActionResult Login(string returnUrl)
        {
            ViewBag.ReturnUrl = returnUrl;
            return View(new LoginModel());
        }

        /// <summary>
        /// Signs the employee in under the employee code, with the roles the authentication
        /// service grants kept in the forms ticket; RememberMe makes the cookie outlast the browser.
        /// </summary>
        [HttpPost]
        public ActionResult Login(LoginModel model, string returnUrl)
        {
            if (ModelState.IsValid)
            {
                var roles = _authenticationService.Authenticate(model.EmployeeCode);
                // A null and an empty role list both mean no access; FileAuthenticationService
                // returns an empty list for an unknown code.
                if (roles != null && roles.Count > 0)
                {
                    // With RememberMe the ticket lasts 30 days, otherwise the configured forms
                    // timeout, so a 20-minute timeout gives a ticket that expires 20 minutes after
                    // sign-in.
                    var ticket = new FormsAuthenticationTicket(1, model.EmployeeCode, DateTime.Now,
                        DateTime.Now.Add(model.RememberMe ? TimeSpan.FromDays(30) : FormsAuthentication.Timeout), model.RememberMe,
                        string.Join(",", roles.Select(role => role.ToString())));
                    var cookie = new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)) { HttpOnly = true };
                    // Without Expires the cookie is dropped when the browser closes, while the
                    // ticket's own expiry still applies.
                    if (model.RememberMe)
                        cookie.Expires = ticket.Expiration;
                    Response.Cookies.Add(cookie);

                    if (!string.IsNullOrEmpty(returnUrl) && returnUrl.StartsWith("/") && !returnUrl.StartsWith("//"))
                        return Redirect(returnUrl);
                    return RedirectToAction("Index", "Equipment");
                }

                ModelState.AddModelError("", string.Format("Employee Code <{0}> has no access to this system!", model.EmployeeCode));
            }

            ViewBag.ReturnUrl = returnUrl;
            return View(model);
        }

        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();
            return RedirectToAction("Login");
        }
    }
}
