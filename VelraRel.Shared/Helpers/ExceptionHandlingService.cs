/*
 * Turns an exception caught anywhere in the app into a user-facing message plus a response
 * category, and logs the original exception with the calling module and method.
 * HandleGeneralExceptionAsync picks a handler by the exception's runtime type, and each handler
 * writes one log entry and wraps its message in an ExceptionResult. Every handler returns the
 * Warning category; only the Postgres handler can log at Critical level. The only state is the
 * injected logger, and no handler awaits real work, so the returned tasks are already complete.
 */
using CommunityToolkit.Mvvm.Messaging;
using Humanizer;
using Microsoft.Extensions.Logging;
using Npgsql;
using VelraRel.Shared.IContracts;
using VelraRel.UI.Core.Interfaces;
using VelroLin.Common.Enumerations;
using VelroLin.EntityFramework.ErrorConstants;

namespace VelraRel.Shared.Helpers
{
    /// <summary>
    /// This service class is used to clear the code duplication in catch blocks, it sets up the exception parsing instructions and leaves the SterilizedMessage sanitized message for UI with the business meaning ready and the ExResponseType to show the correct messages like Error or warning etc
    /// the logger is injected into the library at the ViewModel level so the inherited ViewModelextensions do not need to do this when attempting methods catches on views that were not instantiated with the logger
    /// </summary>
    public class ExceptionHandlingService : IExceptionHandlingService
    {
        /// <summary>
        /// Shared by all handlers; site and method arrive as structured log values and are not part
        /// of the user message.
        /// </summary>
        private readonly ILogger<ExceptionHandlingService> _logger;

        public ExceptionHandlingService(ILogger<ExceptionHandlingService> logger)
        {
            _logger = logger;
        }

        public Task<IExceptionResult> HandleGeneralExceptionAsync(Exception ex, string site, string method)
        {
            // Derived types come before their bases: ArgumentOutOfRange and ArgumentNull before
            // ArgumentException, and the operation-in-progress and Postgres exceptions before
            // NpgsqlException, because the broader case would otherwise take them. A
            // TaskCanceledException reaches the cancellation handler, and anything unmatched, such
            // as InvalidOperationException, falls to the catch-all.
            return ex switch
            {
                ArgumentOutOfRangeException e => HandleArgumentOutOfRangeExceptionAsync(e, site, method),
                ArgumentNullException e => HandleArgumentNullExceptionAsync(e, site, method),
                ArgumentException e => HandleArgumentExceptionAsync(e, site, method),
                OperationCanceledException e => HandleOperationCancelledExceptionAsync(e, site, method),
                NpgsqlOperationInProgressException e => HandleNpgOperationInProgressExceptionAsync(e, site, method),
                PostgresException e => HandlePostGressSQLExceptionAsync(e, site, method),
                NpgsqlException e => HandleNpgSQLExceptionAsync(e, site, method),
                _ => HandleCommonExceptions(ex, site, method),
            };
        }

        public async Task<IExceptionResult> HandleArgumentExceptionAsync(ArgumentException ex, string site, string method)
        {
            string sanitizedMessage = "A value passed to a process was invalid please provide a valid value.";
            // A named parameter makes the message specific: ParamName "customerId" is humanized to
            // "Customer id".
            if (ex.ParamName is not null)
            {
                sanitizedMessage = $"A value was passed for parameter: {ex.ParamName.Humanize()} which is not valid, please provide a valid value.";
            }
            // ParamName is logged as a structured field even when it is null.
            _logger.LogError(ex, "An error occurred in module {site}, method {method}: the error was on Param: {field}", site, method, ex.ParamName);
            // Awaiting a completed task only keeps the async signature; the method finishes
            // synchronously.
            await Task.CompletedTask;
            return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
        }

        public async Task<IExceptionResult> HandleArgumentNullExceptionAsync(ArgumentNullException ex, string site, string method)
        {
            // The humanized parameter name is inserted directly, e.g. "amount" gives "A value was
            // not set for Amount".
            string sanitizedMessage = $"A value was not set for {ex.ParamName?.Humanize()}, please provide a valid value.";
            _logger.LogError(ex, "An error occurred in module {site}, method {method}: the error was on Param: {field}", site, method, ex.ParamName);
            await Task.CompletedTask;
            return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
        }

        public async Task<IExceptionResult> HandleArgumentOutOfRangeExceptionAsync(ArgumentOutOfRangeException ex, string site, string method)
        {
            // Same pattern as the ArgumentException handler: generic text, replaced by
            // parameter-specific text when ParamName is present.
            string sanitizedMessage = $"A value passed to a process was invalid or out of the expected range of values please provide a valid value.";
            if (ex.ParamName is not null)
            {
                sanitizedMessage = $"A value for parameter:{ex.ParamName.Humanize()}, was invalid or out of the expected range of values please provide a valid value.";
            }
            _logger.LogError(ex, "An error occurred in module {site}, method {method}: the error was on Param: {field}", site, method, ex.ParamName);
            await Task.CompletedTask;
            return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
        }

        public async Task<IExceptionResult> HandleNpgOperationInProgressExceptionAsync(NpgsqlOperationInProgressException ex, string site, string method)
        {
            // Raised when a command is sent while the connection is still busy with another one;
            // no exception detail goes into the user text.
            string sanitizedMessage = $"It seems that the system was already busy with another data operation.";
            _logger.LogError(ex, "An error occurred in module {site}, method {method}: the error was an NpgSql operation already in progress message.", site, method);
            await Task.CompletedTask;
            return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
        }

        /// <summary>
        /// This method handles a Npgsql exception likely coming from the database in this instance handled by EF caused by connection issues or something else
        /// first we parse the innerException to see it is a postgres error or an IO error which occurs when the network is out for example, in which case we create a sanitized message to send back
        /// </summary>
        public async Task<IExceptionResult> HandleNpgSQLExceptionAsync(NpgsqlException ex, string site, string method)
        {
            // Assigned only in the IOException branch; the other paths return their own message.
            string sanitizedMessage;
            if (ex.InnerException is not null)
            {
                // A wrapped server error is forwarded here so it gets the SQL-state lookup and
                // severity-based logging.
                if (ex.InnerException is PostgresException postgresException)
                {
                    return await HandlePostGressSQLExceptionAsync(postgresException, site, method);
                }
                // A network fault surfaces as an inner IOException; its message is passed on to
                // the user, and it is logged instead of the outer exception.
                if (ex.InnerException is IOException ioEx)
                {
                    sanitizedMessage = $"Their was a network error connecting to the database: {ioEx.Message}"; 
                    _logger.LogError(ioEx, "An error occurred in module {site}, method {method}, it was a data operation, related to a network error.", site, method);
                    return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
                }
            }
            // Reached when there is no inner exception or the inner one is of another type; the
            // outer message is appended to the user text.
            _logger.LogError(ex, "An error occurred in module {site}, method {method}, it was a data operation.", site, method);
            await Task.CompletedTask;
            return new ExceptionResult($"It seems that the system was unable to perform the database operation: {ex.Message}", ExResponseType.Warning);
        }

        public async Task<IExceptionResult> HandleOperationCancelledExceptionAsync(OperationCanceledException ex, string site, string method)
        {
            // Cancellation is reported with the same busy-system text used for an operation
            // already in progress.
            string sanitizedMessage = $"It seems that the system was already busy with another data operation.";
            _logger.LogError(ex, "An error occurred in module {site}, method {method}: the error was an NpgSql operation already in progress message.", site, method);
            await Task.CompletedTask;
            return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
        }

        public async Task<IExceptionResult> HandlePostGressSQLExceptionAsync(PostgresException ex, string site, string method)
        {
            await Task.CompletedTask;
            // SqlState, the five-character PostgreSQL error code, selects a description from the
            // constants table, and that description goes only into the log entry.
            string errorDescriptionFromState = NpgSqlErrorConstants.PostgresSqlErrorCodes[ex.SqlState];
            // Codes listed as critical are logged at Critical level and all others at Error, while
            // the user always gets the same Warning result.
            if (NpgSqlErrorConstants.CriticalErrors.Contains(ex.SqlState))
            {
                _logger.LogCritical(ex, "A critical error occurred in module {site}, method {method}, it was a data operation. Error Code: {Code}, {Description}", site, method, ex.SqlState, errorDescriptionFromState);
            }
            else
            {
                _logger.LogError(ex, "An error occurred in module {site}, method {method}: the error was an NpgSql error. Error Code: {Code},{Description}.", site, method, ex.SqlState, errorDescriptionFromState);
            }
            return new ExceptionResult($"It seems that the system was unable to perform the database operation, their was a problem with the data or the server. Further Information" + ex.Message, ExResponseType.Warning);
        }

        /// <summary>
        /// Catch-all for types the switch does not match; the raw exception message is appended to
        /// the user text.
        /// </summary>
        private async Task<IExceptionResult> HandleCommonExceptions(Exception ex, string site, string method)
        {
            string sanitizedMessage = $"An error occured that was unexpected:" + ex.Message;
            _logger.LogError(ex, "An error occurred in module {site}, method {method}", site, method);
            await Task.CompletedTask;
            return new ExceptionResult(sanitizedMessage, ExResponseType.Warning);
        }
    }
}
