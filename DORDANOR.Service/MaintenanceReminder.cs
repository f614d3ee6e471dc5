/*
 * For each active reminder user, collects the active maintenances on active, undisposed equipment
 * that fall inside each one's alert window. It passes that list to every registered alert channel.
 * Callers fill Alerts before calling Run. With no alerts registered, Run still queries and logs
 * but sends nothing. Users with no matching maintenances are logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORDANOR.Domain;
using DORDANOR.Service.MaintenanceAlert;

namespace DORDANOR.Service
{
    public class MaintenanceReminder
    {
        private readonly IUnitOfWork _domain;

        public MaintenanceReminder(IUnitOfWork domain)
        {
            this._domain = domain;
            this.Alerts = new List<IMaintenanceAlert>();
        }

        /// <summary>
        /// Only the property setter is private, so callers register channels by adding to this
        /// collection.
        /// </summary>
        public ICollection<IMaintenanceAlert> Alerts { get; private set; }

        public void Run()
        {
            var reminderUsers = from x in _domain.ReminderUserRepo.Items
                                where x.IsActive == true
                                select x;

            foreach (var user in reminderUsers)
            {
                Logger.Log(LogType.INFO, string.Format("Find active maintenances for user <{0}>...", user.UserID));

                // The window test counts whole days from today's date to the due date, so overdue
                // items give negative days and always qualify. For example, a maintenance due in 5
                // days with DaysEarlierToAlert 7 gives 5 <= 7 and is included.
                IEnumerable<EquipmentMaintenance> maintenances = from reminder in user.EquipmentMaintenanceReminders
                                                                    where reminder.EquipmentMaintenance.IsActive == true
                                                                    && reminder.EquipmentMaintenance.Equipment.IsActive == true
                                                                        && reminder.EquipmentMaintenance.Equipment.IsDisposed == false
                                                                    && (reminder.EquipmentMaintenance.NextMaintainDate - DateTime.Now.Date).Days <= reminder.EquipmentMaintenance.DaysEarlierToAlert
                                                                    select reminder.EquipmentMaintenance;

                // The query is deferred: Count() runs it here, and each alert's enumeration runs
                // it again.
                if (maintenances.Count() == 0)
                {
                    Logger.Log(LogType.INFO, string.Format("No active maintenances found for user <{0}>.", user.UserID));
                    continue;
                }

                foreach (var alert in this.Alerts)
                    alert.Send(user, maintenances);

                Logger.Log(LogType.INFO, string.Format("Active maintenances for user <{0}> is found, alert is sent.", user.UserID));
            }
        }
    }
}
