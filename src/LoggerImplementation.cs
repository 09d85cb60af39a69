namespace LoggingUtilities
{
    /// <summary>
    /// The logger a caller holds: each implementation decides where a reported error goes.
    /// </summary>
    public abstract class LoggerImplementation
    {
        public abstract void LogError(string error);
    }
}
