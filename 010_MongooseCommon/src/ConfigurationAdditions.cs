namespace Mongoose.Common
{
    /// <summary>Log categories used by Mongoose.Configuration.</summary>
    public static partial class LogCategory
    {
        public const string Service = "Service";
        public const string Other = "Other";
    }
}
