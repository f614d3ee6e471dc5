/*
 * Tests the maintenance reminder run and its e-mail alert against fresh SQLite databases.
 * seedReminders inserts users, equipment and maintenances that sit on each side of the alert
 * rules, then the first test runs MaintenanceReminder with RecordingAlert in place of e-mail and
 * checks who was alerted, with what, and what the reminder log gained. The second test starts a
 * local aiosmtpd server, sends one alert through EmailAlert and searches the captured server
 * output for the item's fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using DORDANOR.Domain;
using DORDANOR.Service;
using DORDANOR.Service.MaintenanceAlert;
using Xunit;

namespace DORDANOR.Tests
{
    public class ServiceTests : IDisposable
    {
        private readonly TestDatabase _db = new TestDatabase();

        public void Dispose()
        {
            _db.Dispose();
        }

        internal class RecordingAlert : IMaintenanceAlert
        {
            /// <summary>
            /// Keyed by user ID, so a second Send for the same user in one run throws
            /// ArgumentException and fails the test.
            /// </summary>
            public readonly Dictionary<string, List<string>> Sent = new Dictionary<string, List<string>>();

            public void Send(ReminderUser user, IEnumerable<EquipmentMaintenance> maintenances)
            {
                // Items are stored as "EquipmentID/Maintenance" and sorted, so assertions do not
                // depend on the order the reminder passes them in.
                Sent.Add(user.UserID, maintenances.Select(m => m.EquipmentID + "/" + m.Maintenance).OrderBy(x => x).ToList());
            }
        }

        /// <summary>Runs MaintenanceReminder as Program does, with a recording alert in place of e-mail.</summary>
        internal static RecordingAlert RunReminder()
        {
            var alert = new RecordingAlert();
            using (var unit = new UnitOfWork())
            {
                var reminder = new MaintenanceReminder(unit);
                reminder.Alerts.Add(alert);
                reminder.Run();
            }
            return alert;
        }

        /// <summary>
        /// Midnight of today plus the offset, in the text form the seed timestamps use. For
        /// example, day(5) is five days from today at 00:00:00.
        /// </summary>
        private static string day(int daysFromToday)
        {
            return DateTime.Today.AddDays(daysFromToday).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void addEquipment(string id, bool active, bool disposed)
        {
            _db.Execute("DORDANOR.db", string.Format(@"INSERT INTO Equipments (EquipmentID, EquipmentName, ModelNo, LocationID, StationID, OwnerID, TransferredBy, TransferredDate, CategoryID, RequireCalibration, IsDisposed, IsActive, ReceivedDate, CreatedBy, CreatedDate)
VALUES ('{0}', 'Meter {0}', 'M1', 1, 1, 1, 'seed', '2026-01-01 00:00:00', 1, 0, {2}, {1}, '2026-01-01 00:00:00', 'seed', '2026-01-01 00:00:00')", id, active ? 1 : 0, disposed ? 1 : 0));
        }

        /// <summary>
        /// NextMaintainDate is dueInDays from today and LastMaintainDate is 30 days before that,
        /// matching DaysToExpire 30. So dueInDays 5 gives last = today-25 and next = today+5.
        /// </summary>
        private void addMaintenance(string equipmentId, string maintenance, bool active, int dueInDays, int daysEarlierToAlert, params string[] users)
        {
            _db.Execute("DORDANOR.db", string.Format(@"INSERT INTO EquipmentMaintenances (Maintenance, EquipmentID, TypeID, Description, IsActive, ReminderMessage, LastMaintainDate, NextMaintainDate, CreatedBy, CreatedDate, DaysToExpire, DaysEarlierToAlert, IsExternal)
VALUES ('{1}', '{0}', 'CAL', 'Calibrate', {2}, 'Book the lab', '{3}', '{4}', 'seed', '2026-01-01 00:00:00', 30, {5}, 0)", equipmentId, maintenance, active ? 1 : 0, day(dueInDays - 30), day(dueInDays), daysEarlierToAlert));
            // Positional insert whose values go in the order maintenance, equipment, user, so it
            // depends on the table's column order.
            foreach (var user in users)
                _db.Execute("DORDANOR.db", string.Format("INSERT INTO EquipmentMaintenanceReminders VALUES ('{2}', '{0}', '{1}', 'seed', '2026-01-01 00:00:00')", equipmentId, user, maintenance));
        }

        private void addUser(string id, bool active)
        {
            _db.Execute("DORDANOR.db", string.Format("INSERT INTO ReminderUsers (UserID, UserName, Email, IsActive, CreatedBy, CreatedDate) VALUES ('{0}', 'User {0}', '{0}@example.com', {1}, 'seed', '2026-01-01 00:00:00')", id, active ? 1 : 0));
        }

        private void seedReminders()
        {
            DomainTests.Seed(_db);
            // Connections enforce foreign keys, so the type, users and equipment go in before the
            // maintenances and reminders that refer to them.
            _db.Execute("DORDANOR.db", "INSERT INTO EquipmentMaintenanceTypes VALUES ('CAL', 'Calibration')");
            addUser("alice", true);
            addUser("bob", true);
            addUser("carol", false);
            addUser("dave", true);
            addEquipment("EQ1", true, false);
            addEquipment("EQ2", false, false);
            addEquipment("EQ3", true, true);
            // Seeds one case per rule. EQ1/due is due in 5 days with a 7-day alert window, so it
            // is inside the window. EQ1/overdue is past due. EQ1/far is due in 8 days, outside the
            // 7-day window. EQ1/inactive is switched off. EQ2 is inactive equipment and EQ3 is
            // disposed. Carol is an inactive user.
            addMaintenance("EQ1", "due", true, 5, 7, "alice", "carol");
            addMaintenance("EQ1", "overdue", true, -3, 7, "bob");
            addMaintenance("EQ1", "far", true, 8, 7, "alice", "dave");
            addMaintenance("EQ1", "inactive", false, 0, 7, "alice", "dave");
            addMaintenance("EQ2", "due", true, 0, 7, "bob", "dave");
            addMaintenance("EQ3", "due", true, 0, 7, "bob", "dave");
        }

        [Fact]
        public void RunAlertsEachActiveUserWithOnlyTheirDueMaintenancesAndLogsIt()
        {
            seedReminders();
            var logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "reminder.log");
            // The log is appended to across runs, so only lines written after this count are
            // checked.
            var before = File.Exists(logFile) ? File.ReadAllLines(logFile).Length : 0;
            var alert = RunReminder();

            // Dave's only active reminders are the far, inactive, inactive-equipment and disposed
            // cases, so the test expects him to get no alert, only a log line.
            Assert.Equal(new[] { "alice", "bob" }, alert.Sent.Keys.OrderBy(x => x));
            Assert.Equal(new[] { "EQ1/due" }, alert.Sent["alice"]);
            Assert.Equal(new[] { "EQ1/overdue" }, alert.Sent["bob"]);
            var log = File.ReadAllLines(logFile).Skip(before).ToList();
            Assert.Contains(log, l => l.Contains("INFO - Active maintenances for user <alice> is found, alert is sent."));
            Assert.Contains(log, l => l.Contains("INFO - No active maintenances found for user <dave>."));
            Assert.DoesNotContain(log, l => l.Contains("<carol>"));
        }

        [Fact]
        public void EmailAlertDeliversBothPartsWithTheItemsFields()
        {
            seedReminders();
            var smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2526")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var output = new System.Text.StringBuilder();
            // The handler runs on another thread, so writes and reads of the buffer share this
            // lock.
            smtp.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            smtp.BeginOutputReadLine();
            try
            {
                waitForPort(2526);
                using (var unit = new UnitOfWork())
                {
                    var user = unit.ReminderUserRepo.Items.Single(x => x.UserID == "alice");
                    new EmailAlert().Send(user, unit.EqMntRepo.Items.Where(x => x.Maintenance == "due" && x.EquipmentID == "EQ1").ToList());
                }

                var deadline = DateTime.Now.AddSeconds(10);
                // Polls for up to 10 seconds for the marker the server prints after a message. On
                // timeout the assertions below fail on the missing text.
                while (!read(output).Contains("END MESSAGE") && DateTime.Now < deadline)
                    Thread.Sleep(100);
            }
            finally
            {
                // Kept in finally so the server does not outlive the test when Send throws.
                smtp.Kill();
            }

            var message = read(output);
            Assert.Contains("To: alice@example.com", message);
            Assert.Contains("text/plain", message);
            Assert.Contains("text/html", message);
            // The dates are the seeded next and last dates (today+5 and today-25) in the alert's
            // day-month-year form. 30 is DaysToExpire.
            foreach (var field in new[] { "EQ1", "Meter EQ1", DateTime.Today.AddDays(5).ToString("dd-MMM-yyyy"), DateTime.Today.AddDays(-25).ToString("dd-MMM-yyyy"), "Calibration", "30", "Lab", "Bench", "Book the lab" })
                Assert.Contains(field, message);
        }

        private static string read(System.Text.StringBuilder output)
        {
            lock (output) return output.ToString();
        }

        private static void waitForPort(int port)
        {
            // Up to 100 attempts 100 ms apart, about 10 seconds. It returns on the first
            // connection and returns quietly if none succeeds, leaving the send to fail.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
