/*
 * Tests the master-data screens (category, location, station, owner, vendor, equipment model and
 * reminder user) and the rules they share. Duplicate names are refused regardless of case. Records
 * in use are not deleted, alone or in a batch. A stale edit is cancelled in favour of the latest
 * data. The tests also cover wildcard name filters, column sorting and Excel export. One
 * reflection test checks the anti-forgery attribute across all controllers. Results are checked
 * through the returned view models and through value, which reads one scalar from DORDANOR.db.
 */
using System.IO;
using System.Linq;
using System.Web.Mvc;
using DORDANOR.WebClient.Controllers;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.CategoryVM;
using DORDANOR.WebClient.Models.EquipmentModelVM;
using DORDANOR.WebClient.Models.LocationVM;
using DORDANOR.WebClient.Models.OwnerVM;
using DORDANOR.WebClient.Models.ReminderUserVM;
using DORDANOR.WebClient.Models.StationVM;
using DORDANOR.WebClient.Models.VendorVM;
using OfficeOpenXml;
using Xunit;

namespace DORDANOR.Tests
{
    public class MasterDataTests : WebTest
    {
        /// <summary>
        /// Returns the first scalar as text, or null when Execute yields null. The delete checks
        /// below expect null once the row is gone.
        /// </summary>
        private string value(string sql)
        {
            var result = Db.Execute("DORDANOR.db", sql);
            return result == null ? null : result.ToString();
        }

        [Fact]
        public void CategoryIsCreatedListedEditedAndDeleted()
        {
            // Each CRUD test follows one path: create, find the record through the list filter,
            // load the edit model, change one field and post it, check the column, then delete and
            // check the row is gone.
            SignedIn(new CategoryController()).Create(new CreateCategoryViewModel { Name = "Scopes", PrefixChar = "SC", NextSerialNo = 1 });
            // scope% matches Scopes, so the filter ignores case and % stands for any trailing
            // text. CreatedBy is the signed-in user.
            var created = ModelOf<GridViewModel<CategoryDetailsViewModel>>(SignedIn(new CategoryController()).Index(name: "scope%")).Records.Single();
            Assert.Equal("tester", created.CreatedBy);

            var edit = ModelOf<EditCategoryViewModel>(SignedIn(new CategoryController()).Edit(created.CategoryID));
            edit.Name = "Oscilloscopes";
            SignedIn(new CategoryController()).Edit(edit);
            Assert.Equal("Oscilloscopes", value("SELECT CategoryName FROM Categories WHERE PrefixChar = 'SC'"));

            SignedIn(new CategoryController()).Delete(new CategoryDetailsViewModel { CategoryID = created.CategoryID });
            Assert.Null(value("SELECT CategoryName FROM Categories WHERE PrefixChar = 'SC'"));
        }

        [Fact]
        public void LocationIsCreatedListedEditedAndDeleted()
        {
            SignedIn(new LocationController()).Create(new CreateLocationViewModel { Name = "Store" });
            // Sto finds Store without any % in the filter.
            var created = ModelOf<GridViewModel<LocationDetailsViewModel>>(SignedIn(new LocationController()).Index(name: "Sto")).Records.Single();
            var edit = ModelOf<EditLocationViewModel>(SignedIn(new LocationController()).Edit(created.LocationID));
            edit.Name = "Store Room";
            SignedIn(new LocationController()).Edit(edit);
            Assert.Equal("Store Room", value("SELECT LocationName FROM Locations WHERE LocationID = " + created.LocationID));
            SignedIn(new LocationController()).Delete(new LocationDetailsViewModel { LocationID = created.LocationID });
            Assert.Null(value("SELECT LocationName FROM Locations WHERE LocationID = " + created.LocationID));
        }

        [Fact]
        public void StationIsCreatedListedEditedAndDeleted()
        {
            SignedIn(new StationController()).Create(new CreateStationViewModel { Name = "Desk", LocationID = 1 });
            // Sorting by Location uses the joined location name, which is also shown as Lab.
            var created = ModelOf<GridViewModel<StationDetailsViewModel>>(SignedIn(new StationController()).Index(name: "Desk", sort: "Location")).Records.Single();
            Assert.Equal("Lab", created.Location);
            var edit = ModelOf<EditStationViewModel>(SignedIn(new StationController()).Edit(created.StationID));
            edit.Name = "Desk 2";
            SignedIn(new StationController()).Edit(edit);
            Assert.Equal("Desk 2", value("SELECT StationName FROM Stations WHERE StationID = " + created.StationID));
            SignedIn(new StationController()).Delete(new StationDetailsViewModel { StationID = created.StationID });
            Assert.Null(value("SELECT StationName FROM Stations WHERE StationID = " + created.StationID));
        }

        [Fact]
        public void OwnerIsCreatedListedEditedAndDeleted()
        {
            SignedIn(new OwnerController()).Create(new CreateOwnerViewModel { Name = "Production" });
            var created = ModelOf<GridViewModel<OwnerDetailsViewModel>>(SignedIn(new OwnerController()).Index(name: "Prod")).Records.Single();
            var edit = ModelOf<EditOwnerViewModel>(SignedIn(new OwnerController()).Edit(created.OwnerID));
            edit.Name = "Production 2";
            SignedIn(new OwnerController()).Edit(edit);
            Assert.Equal("Production 2", value("SELECT OwnerName FROM Owners WHERE OwnerID = " + created.OwnerID));
            SignedIn(new OwnerController()).Delete(new OwnerDetailsViewModel { OwnerID = created.OwnerID });
            Assert.Null(value("SELECT OwnerName FROM Owners WHERE OwnerID = " + created.OwnerID));
        }

        [Fact]
        public void VendorIsCreatedListedEditedAndDeleted()
        {
            SignedIn(new VendorController()).Create(new CreateVendorViewModel { Name = "Globex" });
            var created = ModelOf<GridViewModel<VendorDetailsViewModel>>(SignedIn(new VendorController()).Index(name: "Glob")).Records.Single();
            var edit = ModelOf<EditVendorViewModel>(SignedIn(new VendorController()).Edit(created.VendorID));
            edit.Name = "Globex Ltd";
            SignedIn(new VendorController()).Edit(edit);
            Assert.Equal("Globex Ltd", value("SELECT VendorName FROM Vendors WHERE VendorID = " + created.VendorID));
            SignedIn(new VendorController()).Delete(new VendorDetailsViewModel { VendorID = created.VendorID });
            Assert.Null(value("SELECT VendorName FROM Vendors WHERE VendorID = " + created.VendorID));
        }

        [Fact]
        public void EquipmentModelIsCreatedListedEditedAndDeleted()
        {
            // Creating a model leads straight to adding its documents.
            var result = (RedirectToRouteResult)SignedIn(new EquipmentModelController()).Create(new CreateEquipmentModelViewModel { ModelNo = "M9", Name = "Probe", ManufacturerID = 1 });
            Assert.Equal("AddDocumentByModel", result.RouteValues["action"]);
            // Manufacturer shows the name of vendor 1, the model's ManufacturerID.
            var created = ModelOf<GridViewModel<EquipmentModelDetailsViewModel>>(SignedIn(new EquipmentModelController()).Index(modelno: "M9", sort: "Manufacturer")).Records.Single();
            Assert.Equal("Acme", created.Manufacturer);
            var edit = ModelOf<EditEquipmentModelViewModel>(SignedIn(new EquipmentModelController()).Edit("M9"));
            edit.Name = "Probe 2";
            SignedIn(new EquipmentModelController()).Edit(edit);
            Assert.Equal("Probe 2", value("SELECT ModelName FROM EquipmentModels WHERE ModelNo = 'M9'"));
            SignedIn(new EquipmentModelController()).Delete(new EquipmentModelDetailsViewModel { ModelNo = "M9" });
            Assert.Null(value("SELECT ModelName FROM EquipmentModels WHERE ModelNo = 'M9'"));
        }

        [Fact]
        public void ReminderUserIsCreatedListedEditedAndDeleted()
        {
            SignedIn(new ReminderUserController()).Create(new CreateReminderUserViewModel { ID = "u9", Name = "User Nine", Email = "u9@example.com" });
            // The user was created without setting IsActive, yet the active-only filter finds it.
            var created = ModelOf<GridViewModel<ReminderUserDetailsViewModel>>(SignedIn(new ReminderUserController()).Index(id: "u9", isactive: true)).Records.Single();
            var edit = ModelOf<EditReminderUserViewModel>(SignedIn(new ReminderUserController()).Edit(created.UserID));
            edit.IsActive = false;
            SignedIn(new ReminderUserController()).Edit(edit);
            // The stored flag reads back as the text False.
            Assert.Equal("False", value("SELECT IsActive FROM ReminderUsers WHERE UserID = 'u9'"));
            SignedIn(new ReminderUserController()).Delete(new ReminderUserDetailsViewModel { UserID = "u9" });
            Assert.Null(value("SELECT UserName FROM ReminderUsers WHERE UserID = 'u9'"));
        }

        [Fact]
        public void DuplicateNamesAreRefused()
        {
            var category = SignedIn(new CategoryController());
            // METERS clashes with Meters, and eq with the prefix EQ, so names and prefixes are
            // compared without regard to case.
            category.Create(new CreateCategoryViewModel { Name = "METERS", PrefixChar = "ZZ", NextSerialNo = 1 });
            Assert.Equal("Category Name <METERS> already exist in the system!", ErrorOf(category));
            category = SignedIn(new CategoryController());
            category.Create(new CreateCategoryViewModel { Name = "Gauges", PrefixChar = "eq", NextSerialNo = 1 });
            Assert.Equal("Prefix Characters <eq> already exist in the system!", ErrorOf(category));
            category = SignedIn(new CategoryController());
            category.Create(new CreateCategoryViewModel { Name = "Gauges", PrefixChar = "GA", NextSerialNo = 1 });
            category = SignedIn(new CategoryController());
            // Edits are checked against other records too: category 1 may not take the name of
            // Gauges, created just before.
            category.Edit(new EditCategoryViewModel { ID = 1, Name = "gauges", PrefixChar = "EQ", NextSerialNo = 1 });
            Assert.Equal("Category Name <gauges> already exist in the system!", ErrorOf(category));

            var location = SignedIn(new LocationController());
            location.Create(new CreateLocationViewModel { Name = "lab" });
            Assert.Equal("Location Name <lab> already exist in the system!", ErrorOf(location));
            var station = SignedIn(new StationController());
            station.Create(new CreateStationViewModel { Name = "BENCH", LocationID = 1 });
            Assert.Equal("Station Name <BENCH> already exist in the system!", ErrorOf(station));
            var model = SignedIn(new EquipmentModelController());
            // A clash on ModelNo or on UserID names the creator of the existing record: seed for
            // M1, tester for u9.
            model.Create(new CreateEquipmentModelViewModel { ModelNo = "M1", ManufacturerID = 1 });
            Assert.StartsWith("Equipment Model <M1> has been created by seed", ErrorOf(model));
            SignedIn(new ReminderUserController()).Create(new CreateReminderUserViewModel { ID = "u9", Name = "User Nine", Email = "u9@example.com" });
            var user = SignedIn(new ReminderUserController());
            user.Create(new CreateReminderUserViewModel { ID = "u9", Name = "Other", Email = "o@example.com" });
            Assert.StartsWith("Reminder User <u9> has been created by tester", ErrorOf(user));
        }

        [Fact]
        public void EveryPostThatChangesDataRequiresTheAntiForgeryToken()
        {
            // Collects every public method of every Controller type in the web assembly that has
            // HttpPost but not ValidateAntiForgeryToken; IsDefined with false reads only
            // attributes declared on the method itself. Only AccountController.Login may appear,
            // so a new POST action without the token check fails this test.
            var unguarded = typeof(VendorController).Assembly.GetTypes().Where(t => typeof(Controller).IsAssignableFrom(t))
                .SelectMany(t => t.GetMethods().Where(m => m.IsDefined(typeof(HttpPostAttribute), false) && !m.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), false)))
                .Select(m => m.DeclaringType.Name + "." + m.Name);
            Assert.Equal(new[] { "AccountController.Login" }, unguarded);
        }

        [Fact]
        public void RecordsInUseAreNotDeletedAloneOrInABatch()
        {
            // EQ1 uses the category, location, station, owner and model; the maintenance and its
            // reminder use EQ1 and user u1. Each delete below is refused using the record's name,
            // except the model, which is named by its number.
            AddEquipment("EQ1");
            Db.Execute("DORDANOR.db", @"INSERT INTO ReminderUsers (UserID, UserName, Email, IsActive, CreatedBy, CreatedDate) VALUES ('u1', 'One', 'u1@example.com', 1, 'seed', '2026-01-01 00:00:00');
INSERT INTO EquipmentMaintenanceTypes VALUES ('CAL', 'Calibration');
INSERT INTO EquipmentMaintenances (Maintenance, EquipmentID, TypeID, Description, IsActive, LastMaintainDate, NextMaintainDate, CreatedBy, CreatedDate, DaysToExpire, DaysEarlierToAlert, IsExternal) VALUES ('Yearly', 'EQ1', 'CAL', 'd', 1, '2026-01-01 00:00:00', '2027-01-01 00:00:00', 'seed', '2026-01-01 00:00:00', 365, 7, 0);
INSERT INTO EquipmentMaintenanceReminders VALUES ('Yearly', 'EQ1', 'u1', 'seed', '2026-01-01 00:00:00');");

            var category = SignedIn(new CategoryController());
            category.Delete(new CategoryDetailsViewModel { CategoryID = 1 });
            Assert.Equal("Category <Meters> is in used! Delete not allowed.", ErrorOf(category));
            var location = SignedIn(new LocationController());
            location.Delete(new LocationDetailsViewModel { LocationID = 1 });
            Assert.Equal("Location <Lab> is in used! Delete not allowed.", ErrorOf(location));
            var station = SignedIn(new StationController());
            station.Delete(new StationDetailsViewModel { StationID = 1 });
            Assert.Equal("Station <Bench> is in used! Delete not allowed.", ErrorOf(station));
            var owner = SignedIn(new OwnerController());
            owner.Delete(new OwnerDetailsViewModel { OwnerID = 1 });
            Assert.Equal("Owner <QA> is in used! Delete not allowed.", ErrorOf(owner));
            var vendor = SignedIn(new VendorController());
            vendor.Delete(new VendorDetailsViewModel { VendorID = 1 });
            Assert.Equal("Vendor <Acme> is in used! Delete not allowed.", ErrorOf(vendor));
            var model = SignedIn(new EquipmentModelController());
            model.Delete(new EquipmentModelDetailsViewModel { ModelNo = "M1" });
            Assert.Equal("Model No <M1> is in used! Delete not allowed.", ErrorOf(model));
            var user = SignedIn(new ReminderUserController());
            user.Delete(new ReminderUserDetailsViewModel { UserID = "u1" });
            Assert.Equal("Reminder User <One> is in used! Delete not allowed.", ErrorOf(user));

            // Spare is expected to get CategoryID 2. The batch lists it first, yet the count stays
            // at 2, so the in-use Meters blocks the whole batch, and Spare is removed only when
            // deleted on its own.
            SignedIn(new CategoryController()).Create(new CreateCategoryViewModel { Name = "Spare", PrefixChar = "SP", NextSerialNo = 1 });
            category = SignedIn(new CategoryController());
            category.BatchDelete(new[] { 2, 1 });
            Assert.Equal("Category <Meters> is in used! Delete not allowed.", category.TempData["ErrorMessage"]);
            Assert.Equal(2, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Categories"));
            SignedIn(new CategoryController()).BatchDelete(new[] { 2 });
            Assert.Equal(1, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Categories"));
        }

        [Fact]
        public void AnEditAfterAnotherSaveOfTheRecordIsCancelledAndShowsTheLatestData()
        {
            // Two edit forms for location 1 are loaded before any save; theirs is saved first.
            var mine = ModelOf<EditLocationViewModel>(SignedIn(new LocationController()).Edit(1));
            var theirs = ModelOf<EditLocationViewModel>(SignedIn(new LocationController()).Edit(1));
            theirs.Name = "Lab North";
            SignedIn(new LocationController()).Edit(theirs);

            mine.Name = "Lab South";
            var location = SignedIn(new LocationController());
            // The stale post changes nothing, reports who saved last, and returns the current
            // values instead of the posted ones.
            var shown = ModelOf<EditLocationViewModel>(location.Edit(mine));
            Assert.StartsWith("The data has been updated by tester at ", ErrorOf(location));
            Assert.Equal("Lab North", shown.Name);
            Assert.Equal("Lab North", value("SELECT LocationName FROM Locations WHERE LocationID = 1"));

            var again = SignedIn(new LocationController());
            // Posting the form just returned succeeds, because it was built from the latest data.
            again.Edit(shown);
            Assert.Null(ErrorOf(again));
        }

        /// <summary>
        /// The only category is Meters. Without %, the pattern must match the whole name apart from
        /// case: meters matches, %eter fails on the trailing s, and eter% fails on the leading M.
        /// </summary>
        [Theory]
        [InlineData("%ETE%", 1)]
        [InlineData("met%", 1)]
        [InlineData("%ers", 1)]
        [InlineData("meters", 1)]
        [InlineData("%eter", 0)]
        [InlineData("eter%", 0)]
        public void TheCategoryNameFilterTakesWildcards(string name, int found)
        {
            Assert.Equal(found, ModelOf<GridViewModel<CategoryDetailsViewModel>>(SignedIn(new CategoryController()).Index(name: name)).TotalRecords);
        }

        [Fact]
        public void ListsSortByTheColumnAndDirectionGiven()
        {
            // Alpha and Bench are at Lab; Zulu goes to Annex, which is expected to get LocationID
            // 2.
            SignedIn(new StationController()).Create(new CreateStationViewModel { Name = "Alpha", LocationID = 1 });
            SignedIn(new LocationController()).Create(new CreateLocationViewModel { Name = "Annex" });
            SignedIn(new StationController()).Create(new CreateStationViewModel { Name = "Zulu", LocationID = 2 });

            var byName = ModelOf<GridViewModel<StationDetailsViewModel>>(SignedIn(new StationController()).Index(sort: "StationName", sortDir: "DESC"));
            Assert.Equal(new[] { "Zulu", "Bench", "Alpha" }, byName.Records.Select(x => x.StationName));
            var byLocation = ModelOf<GridViewModel<StationDetailsViewModel>>(SignedIn(new StationController()).Index(sort: "Location", sortDir: "ASC"));
            // Annex sorts before Lab, so Zulu comes first when sorted by location.
            Assert.Equal("Zulu", byLocation.Records.First().StationName);
        }

        [Fact]
        public void TheReminderUserExportHasAHeaderRowAndARowPerUser()
        {
            // Three users are created; the filter u% keeps u1 and u2 and drops x3.
            SignedIn(new ReminderUserController()).Create(new CreateReminderUserViewModel { ID = "u1", Name = "One", Email = "u1@example.com" });
            SignedIn(new ReminderUserController()).Create(new CreateReminderUserViewModel { ID = "u2", Name = "Two", Email = "u2@example.com", PhoneNo = "123" });
            SignedIn(new ReminderUserController()).Create(new CreateReminderUserViewModel { ID = "x3", Name = "Three", Email = "x3@example.com" });

            var file = (FileContentResult)SignedIn(new ReminderUserController()).ExportExcel(id: "u%");
            using (var package = new ExcelPackage(new MemoryStream(file.FileContents)))
            {
                var sheet = package.Workbook.Worksheets.First();
                // One header row plus two user rows ends at row 3. Row 3 holds u2 with its phone
                // number, true for the IsActive it was never given, and its creator.
                Assert.Equal(3, sheet.Dimension.End.Row);
                Assert.Equal(new object[] { "User ID", "User Name", "Email Address", "Phone No.", "Is Active?", "Created By" },
                    Enumerable.Range(1, 6).Select(c => sheet.Cells[1, c].Value));
                Assert.Equal(new object[] { "u2", "Two", "u2@example.com", "123", true, "tester" },
                    Enumerable.Range(1, 6).Select(c => sheet.Cells[3, c].Value));
                // The seventh column holds the creation time as text: two digits, three word
                // characters and four digits, then hours, minutes and seconds.
                Assert.Matches(@"^\d\d-\w{3}-\d{4} \d\d:\d\d:\d\d$", (string)sheet.Cells[3, 7].Value);
            }
        }
    }
}
