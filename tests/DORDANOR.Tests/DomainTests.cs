/*
 * Tests the data layer directly, without controllers. Each test opens a UnitOfWork, changes
 * entities through its repositories or their navigation collections, and calls Save. After the
 * unit is disposed, the test checks the rows with raw SQL, in DORDANOR.db or in the change log in
 * DORDANORLog.db. xUnit builds a new DomainTests for each test, so each test gets its own
 * TestDatabase in _db, and Dispose releases it afterwards.
 */
using System;
using System.Linq;
using DORDANOR.Domain;
using Xunit;

namespace DORDANOR.Tests
{
    public class DomainTests : IDisposable
    {
        private readonly TestDatabase _db = new TestDatabase();

        public void Dispose()
        {
            _db.Dispose();
        }

        /// <summary>A vendor, model, category (prefix EQ, next 7), location, station and owner.</summary>
        internal static void Seed(TestDatabase db)
        {
            // Referenced rows are inserted first: the model's ManufacturerID 1 points at the
            // vendor, and the station's LocationID 1 points at the location. Every ID is 1, which
            // the lookups and the expected serial step from 7 to 8 rely on.
            db.Execute("DORDANOR.db", @"
INSERT INTO Vendors (VendorID, VendorName, CreatedBy, CreatedDate) VALUES (1, 'Acme', 'seed', '2026-01-01 00:00:00');
INSERT INTO EquipmentModels (ModelNo, ModelName, ManufacturerID, CreatedBy, CreatedDate) VALUES ('M1', 'Scope', 1, 'seed', '2026-01-01 00:00:00');
INSERT INTO Categories (CategoryID, CategoryName, PrefixChar, NextSerialNo, CreatedBy, CreatedDate) VALUES (1, 'Meters', 'EQ', 7, 'seed', '2026-01-01 00:00:00');
INSERT INTO Locations (LocationID, LocationName, CreatedBy, CreatedDate) VALUES (1, 'Lab', 'seed', '2026-01-01 00:00:00');
INSERT INTO Stations (StationID, StationName, LocationID, CreatedBy, CreatedDate) VALUES (1, 'Bench', 1, 'seed', '2026-01-01 00:00:00');
INSERT INTO Owners (OwnerID, OwnerName, CreatedBy, CreatedDate) VALUES (1, 'QA', 'seed', '2026-01-01 00:00:00');");
        }

        [Fact]
        public void EveryChangeIsLoggedWithItsTableAndPrincipalAndQueriesAreNot()
        {
            // Each change gets its own Save, so each should write one log row. The final Items
            // query only reads and must add none, which is why the count below is exactly 3.
            using (var unit = new UnitOfWork())
            {
                var vendor = new Vendor { VendorName = "Acme", CreatedBy = "tester", CreatedDate = DateTime.Now };
                unit.VendorRepo.Add(vendor);
                unit.Save();
                // The entity stays tracked after the first Save, so changing the property is
                // enough for the next Save to write an update.
                vendor.VendorName = "Acme Ltd";
                unit.Save();
                unit.VendorRepo.Delete(vendor);
                unit.Save();
                Assert.Empty(unit.VendorRepo.Items.ToList());
            }

            Assert.Equal(3, _db.Count("DORDANORLog.db", "SELECT COUNT(*) FROM ChangeLogs"));
            // group_concat over the subquery ordered by LogID gives the change types in write
            // order: insert, update, delete as I,U,D.
            Assert.Equal("I,U,D", _db.Execute("DORDANORLog.db", "SELECT group_concat(ChangeType) FROM (SELECT ChangeType FROM ChangeLogs ORDER BY LogID)"));
            Assert.Equal(3, _db.Count("DORDANORLog.db", "SELECT COUNT(*) FROM ChangeLogs WHERE TableName = 'Vendors' AND ChangedBy = 'tester' AND ChangeDate IS NOT NULL"));
            // Inside the SQL literal, '' is an escaped quote, so this matches Changes text that
            // starts with UPDATE [Vendors] and contains the new value written as 'Acme Ltd'.
            Assert.Equal(1, _db.Count("DORDANORLog.db", "SELECT COUNT(*) FROM ChangeLogs WHERE ChangeType = 'U' AND Changes LIKE 'UPDATE [Vendors]%' AND Changes LIKE '%''Acme Ltd''%'"));
        }

        [Fact]
        public void RepositoriesOfOneUnitShareOneSave()
        {
            Seed(_db);
            using (var unit = new UnitOfWork())
            {
                var equipment = new Equipment
                {
                    EquipmentID = "EQ00007", EquipmentName = "Meter", ModelNo = "M1", LocationID = 1, OwnerID = 1, CategoryID = 1,
                    IsActive = true, ReceivedDate = DateTime.Today, TransferredBy = "tester", TransferredDate = DateTime.Now,
                    CreatedBy = "tester", CreatedDate = DateTime.Now
                };
                // One Save carries three kinds of change: a new equipment through EquipmentRepo,
                // an increment on a tracked category from CategoryRepo, and a history row reached
                // only through the equipment's navigation collection.
                unit.EquipmentRepo.Add(equipment);
                unit.CategoryRepo.Items.Single(x => x.CategoryID == 1).NextSerialNo += 1;
                equipment.EquipmentLocationHistories.Add(new EquipmentLocationHistory
                {
                    EquipmentID = "EQ00007", LocationID = 1, StationID = 1, TransferredBy = "tester", TransferredDate = DateTime.Now
                });
                unit.Save();
            }

            Assert.Equal(1, _db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Equipments WHERE EquipmentID = 'EQ00007'"));
            Assert.Equal(1, _db.Count("DORDANOR.db", "SELECT COUNT(*) FROM EquipmentLocationHistories WHERE EquipmentID = 'EQ00007' AND StationID = 1"));
            // Count returns the first scalar of any query, here the single category's
            // NextSerialNo, which the increment above moves from 7 to 8.
            Assert.Equal(8, _db.Count("DORDANOR.db", "SELECT NextSerialNo FROM Categories"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeletingADocumentDeletesItsContent(bool contentLoaded)
        {
            // x'0102' is a blob literal holding the bytes 1 and 2, which the assertion below
            // compares when the content is loaded.
            _db.Execute("DORDANOR.db", @"
INSERT INTO Documents (DocID, DocName, FileName, FileExtension, CreatedBy, CreatedDate) VALUES (5, 'Manual', 'manual', '.pdf', 'seed', '2026-01-01 00:00:00');
INSERT INTO DocumentContents (DocID, FileContent) VALUES (5, x'0102');");
            using (var unit = new UnitOfWork())
            {
                var document = unit.DocumentRepo.Items.Single(x => x.DocID == 5);
                // With true, DocumentContent is read before Delete; with false it is never
                // touched. In both cases the content row must be removed along with the document.
                if (contentLoaded)
                    Assert.Equal(new byte[] { 1, 2 }, document.DocumentContent.FileContent);
                unit.DocumentRepo.Delete(document);
                unit.Save();
            }

            Assert.Equal(0, _db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Documents"));
            Assert.Equal(0, _db.Count("DORDANOR.db", "SELECT COUNT(*) FROM DocumentContents"));
        }

        [Fact]
        public void RemovingALinkFromItsParentDeletesItsRow()
        {
            _db.Execute("DORDANOR.db", @"
INSERT INTO Vendors (VendorID, VendorName, CreatedBy, CreatedDate) VALUES (1, 'Acme', 'seed', '2026-01-01 00:00:00');
INSERT INTO EquipmentModels (ModelNo, ModelName, ManufacturerID, CreatedBy, CreatedDate) VALUES ('M1', 'Scope', 1, 'seed', '2026-01-01 00:00:00');
INSERT INTO Documents (DocID, DocName, FileName, FileExtension, CreatedBy, CreatedDate) VALUES (5, 'Manual', 'manual', '.pdf', 'seed', '2026-01-01 00:00:00');
INSERT INTO EquipmentModelDocuments (ModelNo, DocID, CreatedBy, CreatedDate) VALUES ('M1', 5, 'seed', '2026-01-01 00:00:00');");
            using (var unit = new UnitOfWork())
            {
                var model = unit.EquipmentModelRepo.Items.Single(x => x.ModelNo == "M1");
                // Only the join entity is taken out of the model's collection. Save must delete
                // its EquipmentModelDocuments row and leave the Document row in place.
                model.EquipmentModelDocuments.Remove(model.EquipmentModelDocuments.Single());
                unit.Save();
            }

            Assert.Equal(0, _db.Count("DORDANOR.db", "SELECT COUNT(*) FROM EquipmentModelDocuments"));
            Assert.Equal(1, _db.Count("DORDANOR.db", "SELECT COUNT(*) FROM Documents"));
        }
    }
}
