/*
 * Tests the web layer for equipment, its documents and its transfers. Every action runs on a new
 * controller passed through SignedIn. The result is unpacked with ModelOf or ErrorOf, or by
 * casting to a redirect, JSON or file result, and the stored state is then read back through Db
 * with raw SQL. Rows come from AddEquipment. addMaintenance adds a maintenance due a given number
 * of days from today, which drives the in-use, overdue and transfer-refusal cases.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORDANOR.WebClient.Controllers;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.DocumentVM;
using DORDANOR.WebClient.Models.EquipmentMaintenanceVM;
using DORDANOR.WebClient.Models.EquipmentVM;
using DORDANOR.WebClient.Models.TransferHistoryVM;
using OfficeOpenXml;
using Xunit;

namespace DORDANOR.Tests
{
    public class EquipmentTests : WebTest
    {
        /// <summary>
        /// A minimal posted file: only length, name and stream are overridden, and the name is
        /// always manual.pdf. Every read of InputStream gets a new stream at the start of the same
        /// bytes.
        /// </summary>
        private class UploadedFile : HttpPostedFileBase
        {
            private readonly byte[] _content;
            public UploadedFile(byte[] content) { _content = content; }
            public override int ContentLength { get { return _content.Length; } }
            public override string FileName { get { return "manual.pdf"; } }
            public override Stream InputStream { get { return new MemoryStream(_content); } }
        }

        /// <summary>
        /// INSERT OR IGNORE skips the CAL type if it is already there, so the helper can run twice
        /// in one test. NextMaintainDate is today plus dueInDays at midnight: 30 puts it a month
        /// ahead, while -2 puts it two days past, so the maintenance is overdue.
        /// </summary>
        private void addMaintenance(string equipmentId, int dueInDays)
        {
            Db.Execute("DORDANOR.db", string.Format(@"INSERT OR IGNORE INTO EquipmentMaintenanceTypes VALUES ('CAL', 'Calibration');
INSERT INTO EquipmentMaintenances (Maintenance, EquipmentID, TypeID, Description, IsActive, LastMaintainDate, NextMaintainDate, CreatedBy, CreatedDate, DaysToExpire, DaysEarlierToAlert, IsExternal)
VALUES ('Yearly', '{0}', 'CAL', 'Calibrate', 1, '2026-01-01 00:00:00', '{1:yyyy-MM-dd} 00:00:00', 'seed', '2026-01-01 00:00:00', 365, 7, 0)", equipmentId, DateTime.Today.AddDays(dueInDays)));
        }

        /// <summary>
        /// The defaults give page one of all equipment sorted by ID ascending. A null isactive
        /// applies no status filter, as the total of 12 below shows.
        /// </summary>
        private static GridViewModel<EquipmentDetailsViewModel> list(string id = "", bool? isactive = null, int page = 1, string sort = "EquipmentID", string sortDir = "ASC")
        {
            return ModelOf<GridViewModel<EquipmentDetailsViewModel>>(SignedIn(new EquipmentController()).Index(id: id, isactive: isactive, page: page, sort: sort, sortDir: sortDir));
        }

        [Fact]
        public void EquipmentIsListedFilteredSortedPagedAndViewed()
        {
            // Twelve items, EQ01 to EQ12; only EQ03 is inactive.
            for (int i = 1; i <= 12; i++)
                AddEquipment("EQ" + i.ToString("00"), active: i != 3);

            var firstPage = list(sort: "EquipmentID", sortDir: "DESC");
            // A page holds 10 records: 12 in total give 10 on page one and the last two, EQ02 and
            // EQ01, on page two in descending order.
            Assert.Equal(12, firstPage.TotalRecords);
            Assert.Equal(10, firstPage.Records.Count());
            Assert.Equal("EQ12", firstPage.Records.First().EquipmentID);
            Assert.Equal(new[] { "EQ02", "EQ01" }, list(sort: "EquipmentID", sortDir: "DESC", page: 2).Records.Select(x => x.EquipmentID));
            Assert.Equal(new[] { "EQ03" }, list(isactive: false).Records.Select(x => x.EquipmentID));
            // The ID filter EQ1 matches EQ10, EQ11 and EQ12 but not EQ01, giving 3.
            Assert.Equal(3, list(id: "EQ1").TotalRecords);
            // Manufacturer is a view-model column, not a table column, and it shows the vendor's
            // name.
            Assert.Equal("Acme", list(sort: "Manufacturer").Records.First().Manufacturer);

            var one = ModelOf<EquipmentDetailsViewModel>(SignedIn(new EquipmentController()).Details("EQ05"));
            Assert.Equal(new[] { "Meter EQ05", "Lab", "Bench", "QA", "Meters", "Acme" }, new[] { one.EquipmentName, one.Location, one.Station, one.Owner, one.Category, one.Vendor });
        }

        [Fact]
        public void ANewEquipmentTakesTheCategorysNextIDLandsOnItsDocumentsAndCanBeDeleted()
        {
            // The JSON data is an object. RouteValueDictionary reads its public properties, so
            // equipmentid can be read without knowing the object's type.
            var json = (JsonResult)SignedIn(new EquipmentController()).GetEquipmentID(1);
            var id = (string)new RouteValueDictionary(json.Data)["equipmentid"];
            // The ID is the category's prefix plus its next serial number padded to five digits:
            // EQ and 7 give EQ00007.
            Assert.Equal("EQ00007", id);

            // Create must redirect to the document page for the new equipment with
            // showCreateMaintenance set, raise NextSerialNo to 8, and write a first location
            // history row by the signed-in user.
            var result = (RedirectToRouteResult)SignedIn(new EquipmentController()).Create(new CreateEquipmentViewModel
            {
                ID = id, Name = "Scope", ModelNo = "M1", CategoryID = 1, LocationID = 1, StationID = 1, OwnerID = 1, ReceivedDate = DateTime.Today
            });
            Assert.Equal("ByEquipment", result.RouteValues["action"]);
            Assert.Equal("Documents", result.RouteValues["controller"]);
            Assert.Equal("EQ00007", result.RouteValues["equipmentid"]);
            Assert.Equal(true, result.RouteValues["showCreateMaintenance"]);
            Assert.IsType<ViewResult>(SignedIn(new DocumentsController()).ByEquipment("EQ00007", true));
            Assert.Equal(8, Db.Count("DORDANOR.db", "SELECT NextSerialNo FROM Categories"));
            Assert.Equal(1, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM EquipmentLocationHistories WHERE EquipmentID = 'EQ00007' AND LocationID = 1 AND StationID = 1 AND TransferredBy = 'tester'"));

            var again = SignedIn(new EquipmentController());
            // Reusing an ID is refused with a message naming who created the existing record and
            // when.
            again.Create(new CreateEquipmentViewModel { ID = "EQ00007", Name = "Other", ModelNo = "M1", CategoryID = 1, LocationID = 1, OwnerID = 1 });
            Assert.StartsWith("Equipment <EQ00007> has been created by tester at ", ErrorOf(again));

            SignedIn(new EquipmentController()).Delete(new EquipmentDetailsViewModel { EquipmentID = "EQ00007" });
            Assert.Equal(0, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Equipments"));
        }

        [Fact]
        public void EquipmentIsEditedOnlyFromTheLatestDataAndDeletedOnlyWhenUnused()
        {
            AddEquipment("EQ1");
            AddEquipment("EQ2");
            var mine = ModelOf<EditEquipmentViewModel>(SignedIn(new EquipmentController()).Edit("EQ1"));
            // Both copies are loaded before either is saved. Theirs is saved first, so mine is
            // stale, and the stale post returns the latest data with an error.
            var theirs = ModelOf<EditEquipmentViewModel>(SignedIn(new EquipmentController()).Edit("EQ1"));
            theirs.Name = "Renamed";
            SignedIn(new EquipmentController()).Edit(theirs);
            var stale = SignedIn(new EquipmentController());
            Assert.Equal("Renamed", ModelOf<EditEquipmentViewModel>(stale.Edit(mine)).Name);
            Assert.StartsWith("The data has been updated by tester", ErrorOf(stale));

            addMaintenance("EQ1", 30);
            var delete = SignedIn(new EquipmentController());
            delete.Delete(new EquipmentDetailsViewModel { EquipmentID = "EQ1" });
            Assert.Equal("Equipment <EQ1> is in used! Delete not allowed.", ErrorOf(delete));
            var batch = SignedIn(new EquipmentController());
            // EQ1 is listed second, yet the count stays at 2, so EQ2 was not deleted either: one
            // in-use item cancels the whole batch.
            batch.BatchDelete(new[] { "EQ2", "EQ1" });
            Assert.Equal("Equipment <EQ1> is in used! Delete not allowed.", batch.TempData["ErrorMessage"]);
            Assert.Equal(2, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Equipments"));
            SignedIn(new EquipmentController()).BatchDelete(new[] { "EQ2" });
            Assert.Equal(1, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Equipments"));
        }

        [Fact]
        public void TheExportHoldsTheFilteredEquipment()
        {
            AddEquipment("EQ1");
            AddEquipment("EQ2", active: false);
            // Only active equipment is exported, so the sheet ends at row 2: the header row and
            // EQ1.
            var file = (FileContentResult)SignedIn(new EquipmentController()).ExportExcel(isactive: true);
            using (var package = new ExcelPackage(new MemoryStream(file.FileContents)))
            {
                var sheet = package.Workbook.Worksheets.First();
                Assert.Equal(2, sheet.Dimension.End.Row);
                Assert.Equal("Equipment ID", sheet.Cells[1, 1].Value);
                Assert.Equal("EQ1", sheet.Cells[2, 1].Value);
            }
        }

        [Fact]
        public void EquipmentIsInactivatedDisposedAndReactivatedWithItsOverdueMaintenanceShown()
        {
            AddEquipment("EQ1");
            Func<string, InactiveDisposeViewModel> status = s => new InactiveDisposeViewModel { EquipmentID = "EQ1", Status = s };

            var active = SignedIn(new EquipmentController());
            // The sequence is Active on active, Inactive, Inactive again, Dispose, then Inactive
            // on disposed. Each repeat, and the step from disposed to Inactive, is refused with
            // its own message.
            active.InactiveDispose(status("Active"));
            Assert.Equal("Equipment <EQ1> already activated!", ErrorOf(active));
            SignedIn(new EquipmentController()).InactiveDispose(status("Inactive"));
            var inactive = SignedIn(new EquipmentController());
            inactive.InactiveDispose(status("Inactive"));
            Assert.Equal("Equipment <EQ1> already deactivated!", ErrorOf(inactive));
            SignedIn(new EquipmentController()).InactiveDispose(status("Dispose"));
            var disposed = SignedIn(new EquipmentController());
            disposed.InactiveDispose(status("Inactive"));
            Assert.Equal("Equipment <EQ1> already disposed!", ErrorOf(disposed));

            // Going back to Active is allowed even from disposed. With a maintenance two days
            // overdue, though, it redirects to a confirmation page that lists that maintenance.
            addMaintenance("EQ1", -2);
            var result = (RedirectToRouteResult)SignedIn(new EquipmentController()).InactiveDispose(status("Active"));
            Assert.Equal("ConfirmOverdueMaintenance", result.RouteValues["action"]);
            var overdue = ModelOf<EqMntDetailsViewModel>(SignedIn(new EquipmentController()).ConfirmOverdueMaintenance("EQ1"));
            Assert.Equal("Yearly", overdue.Maintenance);
        }

        [Fact]
        public void DocumentsAreUploadedListedDownloadedAndDeleted()
        {
            AddEquipment("EQ1");
            var content = new byte[] { 37, 80, 68, 70, 0, 255 };
            SignedIn(new DocumentsController()).AddDocumentByEquipment(new AddDocByEqViewModel { EquipmentID = "EQ1", DocName = "Manual", File = new UploadedFile(content) });
            SignedIn(new DocumentsController()).AddDocumentByModel(new AddDocByModelViewModel { ModelNo = "M1", DocName = "Spec", File = new UploadedFile(content) });

            var byEquipment = ModelOf<GridViewModel<DocumentDetailsViewModel>>(SignedIn(new DocumentsController()).ByEquipment("EQ1")).Records.Single();
            var byModel = ModelOf<GridViewModel<DocumentDetailsViewModel>>(SignedIn(new DocumentsController()).ByModel("M1")).Records.Single();
            // The uploaded name manual.pdf is stored split into FileName manual and FileExtension
            // .pdf, while DocName is the name given in the form.
            Assert.Equal(new[] { "Manual", "manual", ".pdf" }, new[] { byEquipment.DocName, byEquipment.FileName, byEquipment.FileExtension });
            var download = (FileContentResult)SignedIn(new DocumentsController()).Download(byEquipment.DocID);
            Assert.Equal(content, download.FileContents);
            Assert.Equal("manual.pdf", download.FileDownloadName);

            // Batch deletes by equipment and by model must remove each document, its content and
            // its link row, leaving all four tables empty.
            SignedIn(new DocumentsController()).BatchDeleteByEquipment("EQ1", new[] { byEquipment.DocID });
            SignedIn(new DocumentsController()).BatchDeleteByModel("M1", new[] { byModel.DocID });
            foreach (var table in new[] { "Documents", "DocumentContents", "EquipmentDocuments", "EquipmentModelDocuments" })
                Assert.Equal(0, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM " + table));
        }

        [Fact]
        public void EquipmentIsTransferredAndItsHistoryListsTheNewestMoveFirst()
        {
            AddEquipment("EQ1");
            Db.Execute("DORDANOR.db", "INSERT INTO Locations (LocationID, LocationName, CreatedBy, CreatedDate) VALUES (2, 'Store', 'seed', '2026-01-01 00:00:00')");
            SignedIn(new TransferHistoryController()).Transfer(new TransferEquipmentViewModel { EquipmentID = "EQ1", ToLocationID = 2 });
            // The wait gives the two moves different TransferredDate values, so the newest-first
            // order is fixed.
            System.Threading.Thread.Sleep(10);
            SignedIn(new TransferHistoryController()).Transfer(new TransferEquipmentViewModel { EquipmentID = "EQ1", ToLocationID = 1, ToStationID = 1 });

            // Count returns the first scalar, here the LocationID, so this checks that the
            // equipment is now at location 1, station 1, moved by tester.
            Assert.Equal(1, Db.Count("DORDANOR.db", "SELECT LocationID FROM Equipments WHERE StationID = 1 AND TransferredBy = 'tester'"));
            var moves = ModelOf<GridViewModel<TransferHistoryDetailsViewModel>>(SignedIn(new TransferHistoryController()).Index("EQ1")).Records;
            // Newest move first: the later move to Lab comes before Store, and only that move has
            // a station.
            Assert.Equal(new[] { "Lab", "Store" }, moves.Select(x => x.Location));
            Assert.Equal("Bench", moves.First().Station);
        }

        [Fact]
        public void TransfersAreRefusedForDisposedInactiveOrOverdueEquipment()
        {
            AddEquipment("EQD", disposed: true);
            AddEquipment("EQI", active: false);
            AddEquipment("EQO");
            addMaintenance("EQO", -1);
            // Each entry pairs an equipment ID with part of its expected refusal, split on the
            // colon.
            foreach (var refusal in new[] { "EQD:is already disposed", "EQI:is inactive", "EQO:is overdue" })
            {
                var id = refusal.Split(':')[0];
                var transfer = SignedIn(new TransferHistoryController());
                transfer.Transfer(new TransferEquipmentViewModel { EquipmentID = id, ToLocationID = 1 });
                Assert.Contains(refusal.Split(':')[1], ErrorOf(transfer));
            }
            // No refused transfer may leave a history row.
            Assert.Equal(0, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM EquipmentLocationHistories"));
        }
    }
}
