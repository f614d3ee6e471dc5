using System;
using System.Security.Principal;
using System.Web;
using System.Web.Routing;
using System.Web.Security;

namespace DORDANOR.WebClient
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            AuthConfig.RegisterAuth();
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// Signs the request in from the forms ticket, with the roles that sign-in stored in it in
        /// force for [Authorize(Roles=...)]; the module then makes this the request's User.
        /// </summary>
        protected void FormsAuthentication_OnAuthenticate(object sender, FormsAuthenticationEventArgs e)
        {
            var cookie = Request.Cookies[FormsAuthentication.FormsCookieName];
            var ticket = cookie == null || string.IsNullOrEmpty(cookie.Value) ? null : FormsAuthentication.Decrypt(cookie.Value);
            if (ticket == null || ticket.Expired) return;

            var roles = ticket.UserData.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            e.User = new GenericPrincipal(new FormsIdentity(ticket), roles);
        }
    }
}
