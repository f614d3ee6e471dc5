/*
 * Contract for a channel that delivers a user's due maintenances as one alert.
 */
using System.Collections.Generic;
using DORDANOR.Domain;

namespace DORDANOR.Service.MaintenanceAlert
{
    public interface IMaintenanceAlert
    {
        void Send(ReminderUser user, IEnumerable<EquipmentMaintenance> maintenances);
    }
}
