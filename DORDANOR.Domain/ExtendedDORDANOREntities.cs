/*
 * Lets code that owns an ExtendedDORDANOREntities learn of each database command that context ran
 * successfully, with the command text and parameter values. One interceptor is added to Entity
 * Framework's global interception from the static constructor, so it sees commands of every
 * context. For each finished command it checks the contexts listed on the interception context and
 * raises CommandFinished on the extended ones.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Text;

namespace DORDANOR.Domain
{
    /// <summary>
    /// DORDANOREntities that raises CommandFinished after each command it has sent to the store has
    /// run. Commands of other contexts are not reported.
    /// </summary>
    public class ExtendedDORDANOREntities : DORDANOREntities
    {
        static ExtendedDORDANOREntities()
        {
            // A static constructor runs once per application domain, so only one interceptor is
            // registered however many contexts are created; registering per instance would raise
            // the event once per registration.
            DbInterception.Add(new CommandFinishedInterceptor());
        }

        public event EventHandler<CommandFinishedEventArgs> CommandFinished;

        private class CommandFinishedInterceptor : DbCommandInterceptor
        {
            public override void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
            {
                raise(command, interceptionContext, interceptionContext.Exception);
            }

            public override void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
            {
                raise(command, interceptionContext, interceptionContext.Exception);
            }

            public override void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
            {
                raise(command, interceptionContext, interceptionContext.Exception);
            }

            private static void raise(DbCommand command, DbCommandInterceptionContext interceptionContext, Exception exception)
            {
                // Failed commands raise nothing, so handlers see only commands that completed.
                if (exception != null) return;

                // Other context types are skipped, and several extended contexts sharing one
                // command each get the event.
                foreach (var entities in interceptionContext.ObjectContexts.OfType<ExtendedDORDANOREntities>())
                {
                    // Reading the delegate once into a local means a handler removed between the
                    // check and the call cannot cause a null dereference.
                    var handler = entities.CommandFinished;
                    if (handler != null)
                        handler(entities, new CommandFinishedEventArgs(command));
                }
            }
        }
    }

    /// <summary>
    /// The finished command: its text followed by its parameters and their values.
    /// </summary>
    public class CommandFinishedEventArgs : EventArgs
    {
        private readonly string _traceString;

        public CommandFinishedEventArgs(DbCommand command)
        {
            var trace = new StringBuilder(command.CommandText);
            // Each parameter adds a line after the text, for example "@p0 = '5'"; a null or DBNull
            // value is written as 'NULL' inside the quotes.
            foreach (DbParameter parameter in command.Parameters)
                trace.AppendLine().AppendFormat("{0} = '{1}'", parameter.ParameterName,
                    parameter.Value == null || parameter.Value == DBNull.Value ? "NULL" : parameter.Value);
            _traceString = trace.ToString();
        }

        public string ToTraceString()
        {
            return _traceString;
        }
    }
}
