/*
 * Hooks the app domain's unhandled-exception event so an uncaught exception is written to the log
 * file as an ERROR entry.
 */
using System;

namespace DORDANOR.Service.Util
{
    public static class ExceptionHandler
    {
        public static void InstallExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(unhandledExceptionHandler);
        }

        private static void unhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Log((Exception)e.ExceptionObject);
        }
    }
}
