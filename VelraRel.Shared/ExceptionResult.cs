using VelraRel.UI.Core.Interfaces;
using VelroLin.Common.Enumerations;

namespace VelraRel.Shared
{
    /// <summary>
    /// Pairs a user-facing message with a response type. ExceptionHandlingService builds one per
    /// handled exception and always picks Warning.
    /// </summary>
    public class ExceptionResult : IExceptionResult
    {
        /// <summary>
        /// Initialize through the constructor, apply interface contract and provide everything on initialization
        /// </summary>
        /// <param name="sterilizedMessage"> A sanitized message extracted from the exception, to avoid exposing data and to make more sense to users</param>
        /// <param name="responseType">a categorization of the exception type to set the plain language message that will precede it to make more sense to users</param>
        public ExceptionResult(string sterilizedMessage, ExResponseType responseType)
        {
            SterilizedMessage = sterilizedMessage;
            ExResponseType = responseType;
        }

         /// <summary>
         /// The setters stay public, so a caller can still change the values after construction.
         /// </summary>
         public string SterilizedMessage { get; set; }

         public ExResponseType ExResponseType { get; set; }
        }
}
