/*
 * Runs one reminder pass and then exits. It installs the unhandled-exception logger first so later
 * failures get logged. Email is the only alert channel it registers, and it logs the start and
 * finish.
 */
using DORDANOR.Domain;
using DORDANOR.Service.Util;

namespace DORDANOR.Service
{
    class Program
    {
        static void Main(string[] args)
        {
            ExceptionHandler.InstallExceptionHandler();
            IUnitOfWork unit = new UnitOfWork();

            MaintenanceReminder reminder = new MaintenanceReminder(unit);
            reminder.Alerts.Add(new MaintenanceAlert.EmailAlert());

            Logger.Log(LogType.INFO, "Start Reminder Process...");
            reminder.Run();
            Logger.Log(LogType.INFO, "Finished Reminder Process.");
        }
    }
}
