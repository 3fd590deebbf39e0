using VelraRel.UI.Core.Interfaces;

namespace VelraRel.Shared.IContracts
{
    /// <summary>
    /// Turns an exception caught by a view model into a sanitized message for the UI and logs it.
    /// </summary>
    public interface IExceptionHandlingService
    {
        Task<IExceptionResult> HandleGeneralExceptionAsync(Exception ex, string site, string method);
    }
}
