using System.Globalization;

namespace Ews.Common
{
  /// <summary>
  /// The text each enum takes on the EWS wire.
  /// </summary>
  public static class EwsEnumExtensions
  {
    /// <summary>
    /// "1.1" or "1.2".
    /// </summary>
    public static string ToEwsString(this EwsVersion version)
    {
      return version == EwsVersion.Ews12 ? "1.2" : "1.1";
    }

    /// <summary>
    /// The xsd type name: dateTime, boolean, string, double, long, integer, duration (enum, any).
    /// </summary>
    public static string ToEwsString(this EwsValueTypeEnum valueType)
    {
      var name = valueType.ToString();
      return char.ToLowerInvariant(name[0]) + name.Substring(1);
    }

    public static string ToEwsString(this EwsContainerTypeEnum containerType) => containerType.ToString();

    public static string ToEwsString(this EwsDataModelTypeEnum dataModelType) => dataModelType.ToString();

    // The states, writeable, forceable and acknowledgeable values go out as their integer codes.
    public static string ToEwsString(this EwsValueStateEnum state) => ((int)state).ToString(CultureInfo.InvariantCulture);

    public static string ToEwsString(this EwsValueWriteableEnum writeable) => ((int)writeable).ToString(CultureInfo.InvariantCulture);

    public static string ToEwsString(this EwsValueForceableEnum forceable) => ((int)forceable).ToString(CultureInfo.InvariantCulture);

    public static string ToEwsString(this EwsAlarmStateEnum state) => ((int)state).ToString(CultureInfo.InvariantCulture);

    public static string ToEwsString(this EwsAlarmAcknowledgeableEnum acknowledgeable) => ((int)acknowledgeable).ToString(CultureInfo.InvariantCulture);
  }
}
