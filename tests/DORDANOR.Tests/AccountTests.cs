/*
 * Tests the sign-in post end to end. Each case calls AccountController.Login inside a fresh
 * application domain, with FileAuthenticationService reading employees.txt from the test output
 * folder. It then decrypts the forms cookie the action wrote and returns the model state's
 * validity, a bar, and the ticket's name and role data. A known code gives
 * "True|E2001|CreateEquipments,TransferEquipments", and an unknown or empty one gives "False|"
 * with no ticket.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using DORDANOR.WebClient.Controllers;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Security;
using Xunit;

namespace DORDANOR.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// Runs in an application domain of its own: under Mono, System.Web's forms authentication
        /// takes over the configuration system of the domain it runs in.
        /// </summary>
        public class SignIn : MarshalByRefObject
        {
            /// <summary>Posts the code to Login; returns whether the form was valid, then the ticket's name and roles.</summary>
            public string Run(string employeeCode)
            {
                var response = new HttpResponse(new StringWriter());
                var context = new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://localhost/Account/Login", ""), response));
                var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "employees.txt");
                var controller = new AccountController(new FileAuthenticationService(file));
                controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
                // Calling the action directly skips model binding and validation, so the error
                // that validation would add for an empty code is added here.
                if (string.IsNullOrEmpty(employeeCode))
                    controller.ModelState.AddModelError("EmployeeCode", "The Employee Code field is required.");
                controller.Login(new LoginModel { EmployeeCode = employeeCode }, null);

                // An absent cookie, or one with an empty value, gives no ticket.
                var cookie = response.Cookies.Get(FormsAuthentication.FormsCookieName) == null ? null : response.Cookies.Get(FormsAuthentication.FormsCookieName).Value;
                var ticket = string.IsNullOrEmpty(cookie) ? null : FormsAuthentication.Decrypt(cookie);
                return controller.ModelState.IsValid + "|" + (ticket == null ? "" : ticket.Name + "|" + ticket.UserData);
            }
        }

        private static string signIn(string employeeCode)
        {
            // Copying the current setup lets the new domain load the same test assemblies.
            var domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData(".appVPath", "/");
            domain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                // SignIn derives from MarshalByRefObject, so this is a proxy and Run executes
                // inside the new domain; only the returned string crosses back.
                var signIn = (SignIn)domain.CreateInstanceAndUnwrap(typeof(SignIn).Assembly.FullName, typeof(SignIn).FullName);
                return signIn.Run(employeeCode);
            }
            finally
            {
                // Unloading in finally discards that domain's System.Web state even when Run
                // throws, so cases do not share it.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void AKnownCodeIsSignedInWithItsRoles()
        {
            Assert.Equal("True|E2001|CreateEquipments,TransferEquipments", signIn("E2001"));
        }

        [Theory]
        [InlineData("X9")]
        [InlineData("")]
        public void AnUnknownOrEmptyCodeGetsTheFormBackWithAnError(string employeeCode)
        {
            // "X9" passes the form but gets no roles, so Login adds a model error; the empty code
            // fails on the added error before the service is asked.
            Assert.Equal("False|", signIn(employeeCode));
        }
    }
}
