using System.Collections.Generic;

namespace Ews.Common
{
  /// <summary>
  /// Describes what a running service reports about itself and which methods, profiles and event
  /// types it supports.
  /// </summary>
  public interface IInformationProvider
  {
    string UsedNameSpace { get; }
    string ServerName { get; }
    string ServerId { get; }
    string ServerVersion { get; }
    /// <summary>
    /// Largest number of items returned in one page.
    /// </summary>
    int PageSize { get; }

    List<string> SupportedMethodNames { get; }
    List<string> SupportedProfiles { get; }
    List<string> SupportedAlarmEventTypes { get; }
    List<string> SupportedSystemEventTypes { get; }

    int MaximumSubscriptionDurationInMinutes { get; }
    bool MetadataAllowed { get; }

    /// <summary>
    /// Used when a subscribe request gives no duration.
    /// </summary>
    System.TimeSpan DefaultSubscriptionDuration { get; }
    string LogCategory { get; } //string used for logging

    bool IsLicensed { get; } //Is the service licensed?
    /// <summary>
    /// Maps custom license features to values checked before sending certain types.
    /// </summary>
    Dictionary<string, string> CustomLicenseFeatures { get; } //Used for custom license checks to see if the service is licensed to send certain types
  }
}
