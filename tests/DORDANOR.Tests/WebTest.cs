/*
 * Base for controller tests. Each test instance gets its own databases seeded by DomainTests,
 * controllers given a request context whose user is "tester" in the Admin role, and helpers for
 * inserting equipment and reading results. Disposing the test deletes its databases.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DORDANOR.Tests
{
    /// <summary>
    /// Controllers as a request reaches them: signed in as "tester", with fresh databases from the
    /// schema scripts and the seed of DomainTests.
    /// </summary>
    public abstract class WebTest : IDisposable
    {
        protected readonly TestDatabase Db = new TestDatabase();

        /// <summary>
        /// Overrides only User; any other HttpContextBase member a controller touches throws
        /// NotImplementedException.
        /// </summary>
        private class SignedInContext : HttpContextBase
        {
            private IPrincipal _user = new GenericPrincipal(new GenericIdentity("tester"), new[] { "Admin" });
            public override IPrincipal User { get { return _user; } set { _user = value; } }
        }

        protected WebTest()
        {
            // Db's initializer has already created the databases by the time this constructor body
            // runs.
            DomainTests.Seed(Db);
        }

        /// <summary>An equipment of the seeded vendor, model M1, category, location 1, station 1 and owner.</summary>
        protected void AddEquipment(string id, bool active = true, bool disposed = false)
        {
            // VendorID 1 points at the seeded vendor, so the insert passes the foreign key check.
            Db.Execute("DORDANOR.db", string.Format(@"INSERT INTO Equipments (EquipmentID, EquipmentName, ModelNo, VendorID, LocationID, StationID, OwnerID, TransferredBy, TransferredDate, CategoryID, RequireCalibration, IsDisposed, IsActive, ReceivedDate, CreatedBy, CreatedDate)
VALUES ('{0}', 'Meter {0}', 'M1', 1, 1, 1, 1, 'seed', '2026-01-01 00:00:00', 1, 0, {2}, {1}, '2026-01-01 00:00:00', 'seed', '2026-01-01 00:00:00')", id, active ? 1 : 0, disposed ? 1 : 0));
        }

        protected static T SignedIn<T>(T controller) where T : Controller
        {
            // Returns the same controller so a test can wrap its construction in one expression.
            controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
            return controller;
        }

        protected static TModel ModelOf<TModel>(ActionResult result)
        {
            // Throws InvalidCastException if the action returned anything other than a ViewResult.
            return (TModel)((ViewResult)result).ViewData.Model;
        }

        protected static string ErrorOf(Controller controller)
        {
            // Errors not tied to a field are kept under the empty key; the indexer gives null when
            // there are none.
            var errors = controller.ModelState[""];
            // Single throws if the entry holds no errors or more than one.
            return errors == null ? null : errors.Errors.Single().ErrorMessage;
        }

        public void Dispose()
        {
            Db.Dispose();
        }
    }
}
