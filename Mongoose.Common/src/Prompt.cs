namespace Mongoose.Common
{
    /// <summary>
    /// Severity of a <see cref="Prompt"/>; only Error makes a processor run fail.
    /// </summary>
    public enum PromptSeverity
    {
        Trace,
        Error,
        Critical
    }

    /// <summary>
    /// A message reported by a processor, a validator or a host.
    /// </summary>
    public class Prompt
    {
        public string Message { get; set; }

        public PromptSeverity Severity { get; set; }

        public override string ToString() => $"{Severity}: {Message}";
    }

    /// <summary>
    /// Log categories; they are plain strings so any text can serve as a category.
    /// </summary>
    public static class LogCategory
    {
        public const string Processor = "Processor";
        public const string EwsServe = "EwsServe";
        public const string Service = "Service";
        public const string Database = "Database";
        public const string Reader = "Reader";
        public const string Other = "Other";
    }
}
