using VelroLin.Common.Enumerations;

namespace VelraRel.UI.Core.Interfaces
{
    /// <summary>
    /// The sanitized message of a handled exception and how the UI presents it.
    /// </summary>
    public interface IExceptionResult
    {
        string SterilizedMessage { get; set; }

        ExResponseType ExResponseType { get; set; }
    }
}
