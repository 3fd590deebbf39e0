namespace CashPosExport.Helpers;

/// <summary>The outcome of a step: Successful, Failed (an answer that is not a success, with its value) or Error.</summary>
public sealed class Result<T>
{
    /// <summary>
    /// Success and IsError are never both true. Failed is neither.
    /// </summary>
    private Result(bool success, bool isError, string message, Exception exception, T value)
    {
        Success = success;
        IsError = isError;
        Message = message;
        Exception = exception;
        Value = value;
    }

    public bool Success { get; }
    public bool IsError { get; }
    public string Message { get; }
    public Exception Exception { get; }
    public T Value { get; }

    public static Result<T> Successful(T value) => new(true, false, null, null, value);

    public static Result<T> Successful(string message, Exception exception, T value) => new(true, false, message, exception, value);

    /// <summary>
    /// Failed keeps IsError false, so a caller that checks only IsError goes on and reads Value.
    /// </summary>
    public static Result<T> Failed(string errorMessage, Exception exception = null, T value = default) => new(false, false, errorMessage, exception, value);

    public static Result<T> Error(string errorMessage, Exception exception = null, T value = default) => new(false, true, errorMessage, exception, value);
}
