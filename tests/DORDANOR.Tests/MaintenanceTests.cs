/*
 * Tests equipment maintenance and its reminder recipients. The constructor runs before each test
 * and adds EQ1, EQ2, the CAL maintenance type and two active reminder users, u1 and u2. create
 * posts a maintenance with DaysEarlierToAlert 7. recipients reads the user IDs attached to one
 * equipment and maintenance pair. The last test runs the reminder over the stored data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORDANOR.WebClient.Controllers;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.EquipmentMaintenanceVM;
using DORDANOR.WebClient.Models.ManageReminderUserVM;
using DORDANOR.WebClient.Models.ReminderUserVM;
using Xunit;

namespace DORDANOR.Tests
{
    public class MaintenanceTests : WebTest
    {
        public MaintenanceTests()
        {
            AddEquipment("EQ1");
            AddEquipment("EQ2");
            Db.Execute("DORDANOR.db", @"INSERT INTO EquipmentMaintenanceTypes VALUES ('CAL', 'Calibration');
INSERT INTO ReminderUsers (UserID, UserName, Email, IsActive, CreatedBy, CreatedDate) VALUES ('u1', 'One', 'u1@example.com', 1, 'seed', '2026-01-01 00:00:00');
INSERT INTO ReminderUsers (UserID, UserName, Email, IsActive, CreatedBy, CreatedDate) VALUES ('u2', 'Two', 'u2@example.com', 1, 'seed', '2026-01-01 00:00:00');");
        }

        /// <summary>
        /// DaysToExpire sets how many days from today the next due date lies.
        /// </summary>
        private static ActionResult create(string equipmentId, string maintenance, int daysToExpire = 30)
        {
            return SignedIn(new EquipmentMaintenanceController()).Create(new CreateEqMntViewModel
            {
                EquipmentID = equipmentId, Maintenance = maintenance, TypeID = "CAL", Description = "Calibrate", DaysToExpire = daysToExpire, DaysEarlierToAlert = 7
            });
        }

        private static IEnumerable<string> recipients(string equipmentId, string maintenance)
        {
            return ModelOf<GridViewModel<ReminderUserDetailsViewModel>>(SignedIn(new ManageReminderUserController()).Index(equipmentId, maintenance)).Records.Select(x => x.UserID);
        }

        [Fact]
        public void ANewMaintenanceIsDueAfterItsPeriodAndLandsOnItsRecipients()
        {
            // After creation the user is sent to pick recipients for that exact pair, and the list
            // starts empty.
            var result = (RedirectToRouteResult)create("EQ1", "Monthly", 30);
            Assert.Equal("ManageReminderUser", result.RouteValues["controller"]);
            Assert.Equal("Index", result.RouteValues["action"]);
            Assert.Equal("EQ1", result.RouteValues["equipmentid"]);
            Assert.Equal("Monthly", result.RouteValues["maintenance"]);
            Assert.Empty(recipients("EQ1", "Monthly"));

            var details = ModelOf<EqMntDetailsViewModel>(SignedIn(new EquipmentMaintenanceController()).Details("Monthly", "EQ1"));
            // The maintenance counts as last done today and is due DaysToExpire later, here 30
            // days.
            Assert.Equal(DateTime.Today.AddDays(30), details.NextMaintainDate);
            Assert.Equal(DateTime.Today, details.LastMaintainDate);
            Assert.True(details.IsActive);

            var again = SignedIn(new EquipmentMaintenanceController());
            // The pair EQ1 and Monthly already exists, so this is refused whatever the other
            // fields hold.
            again.Create(new CreateEqMntViewModel { EquipmentID = "EQ1", Maintenance = "Monthly", TypeID = "CAL", Description = "Again", DaysToExpire = 7 });
            Assert.StartsWith("Maintenance <Monthly> for Equipment <EQ1> has been created by tester at ", ErrorOf(again));
        }

        [Fact]
        public void MaintenancesAreListedFilteredSortedPagedAndEditedFromTheLatestData()
        {
            // Eleven maintenances, Task01 to Task11: odd numbers on EQ1, even on EQ2. Task i is
            // due i days from today, so Task01 is due soonest.
            for (int i = 1; i <= 11; i++)
                create(i % 2 == 0 ? "EQ2" : "EQ1", "Task" + i.ToString("00"), i);
            Func<string, string, bool?, int, string, string, GridViewModel<EqMntDetailsViewModel>> list = (eq, m, active, page, sort, dir) =>
                ModelOf<GridViewModel<EqMntDetailsViewModel>>(SignedIn(new EquipmentMaintenanceController()).Index(eq, m, active, page, sort, dir));

            // Sorted by due date descending, page one holds Task11 down to Task02, and page two
            // holds only Task01.
            Assert.Equal(new[] { "Task01" }, list("", "", null, 2, "NextMaintainDate", "DESC").Records.Select(x => x.Maintenance));
            // EQ2 holds tasks 2, 4, 6, 8 and 10; an empty sort name is accepted.
            Assert.Equal(5, list("EQ2", "", null, 1, "", "ASC").TotalRecords);
            // Task1 matches Task10 and Task11 but not Task01.
            Assert.Equal(new[] { "Task10", "Task11" }, list("", "Task1", true, 1, "Maintenance", "ASC").Records.Select(x => x.Maintenance));

            var mine = ModelOf<EditEqMntViewModel>(SignedIn(new EquipmentMaintenanceController()).Edit("Task01", "EQ1"));
            var theirs = ModelOf<EditEqMntViewModel>(SignedIn(new EquipmentMaintenanceController()).Edit("Task01", "EQ1"));
            theirs.IsActive = false;
            SignedIn(new EquipmentMaintenanceController()).Edit(theirs);
            // Task01 was deactivated, so 10 of the 11 stay active.
            Assert.Equal(10, list("", "", true, 1, "", "ASC").TotalRecords);

            mine.Description = "Lost update";
            var stale = SignedIn(new EquipmentMaintenanceController());
            // The stale edit is cancelled, and the view shows IsActive false from the copy saved
            // first.
            Assert.False(ModelOf<EditEqMntViewModel>(stale.Edit(mine)).IsActive);
            Assert.StartsWith("The data has been updated by tester", ErrorOf(stale));
        }

        [Fact]
        public void RecipientsAreAddedCopiedWithoutDuplicatesAndRemoved()
        {
            create("EQ1", "Yearly");
            create("EQ2", "Yearly");
            create("EQ2", "Weekly");
            SignedIn(new ManageReminderUserController()).Select("EQ1", "Yearly", new[] { "u1" });
            SignedIn(new ManageReminderUserController()).Select("EQ2", "Yearly", new[] { "u1" });
            // Selected in the order u2, u1 but listed as u1, u2.
            SignedIn(new ManageReminderUserController()).Select("EQ2", "Weekly", new[] { "u2", "u1" });
            Assert.Equal(new[] { "u1", "u2" }, recipients("EQ2", "Weekly"));
            // The username filter Tw finds only u2, whose name is Two.
            var search = ModelOf<GridViewModel<ReminderUserDetailsViewModel>>(SignedIn(new ManageReminderUserController()).AddUsers("EQ1", "Yearly", username: "Tw"));
            Assert.Equal(new[] { "u2" }, search.Records.Select(x => x.UserID));

            var copy = ModelOf<CopyFromEquipmentViewModel>(SignedIn(new ManageReminderUserController()).CopyFromEquipment("EQ1", "Yearly"));
            copy.FromEquipmentID = "EQ2";
            // EQ1 already had u1. After the copy it has u1 and u2 but only two reminder rows, so
            // the shared u1 was not added twice.
            SignedIn(new ManageReminderUserController()).CopyFromEquipment(copy);
            Assert.Equal(new[] { "u1", "u2" }, recipients("EQ1", "Yearly"));
            Assert.Equal(2, Db.Count("DORDANOR.db", "SELECT COUNT(*) FROM EquipmentMaintenanceReminders WHERE EquipmentID = 'EQ1'"));

            SignedIn(new ManageReminderUserController()).BatchDelete("EQ1", "Yearly", new[] { "u1" });
            Assert.Equal(new[] { "u2" }, recipients("EQ1", "Yearly"));
        }

        [Fact]
        public void TheReminderProgramAlertsTheRecipientsWhenTheMaintenanceFallsDue()
        {
            create("EQ1", "Soon", 3);
            create("EQ1", "Later", 60);
            SignedIn(new ManageReminderUserController()).Select("EQ1", "Soon", new[] { "u1" });
            SignedIn(new ManageReminderUserController()).Select("EQ1", "Later", new[] { "u2" });

            // Soon is due in 3 days, inside its 7-day alert window; Later is due in 60 days,
            // outside it. So only u1 is alerted, for EQ1/Soon.
            var alert = ServiceTests.RunReminder();
            Assert.Equal(new[] { "u1" }, alert.Sent.Keys);
            Assert.Equal(new[] { "EQ1/Soon" }, alert.Sent["u1"]);
        }
    }
}
