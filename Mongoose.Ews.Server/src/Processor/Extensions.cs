/*
 * Extension methods that turn the server's data items (value, container, history, alarm and enum
 * items, and alarm events) into EWS contract types, using each item's AlternateId as the outward
 * Id. Helpers for processors are also here: RetrieveValueItem and RetrieveItem find an item by
 * AlternateId and store it on the processor. ModifyValue then writes a new value to that stored
 * item through the processor's data adapter. It uses typed values from the processor's validator.
 * So a lookup must succeed before ModifyValue is called, since ModifyValue reads
 * processor.ValueItem without checking it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using SxL.Common;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server.Processor
{
  internal static class Extensions
  {
    public static ValueTypeStateful AsValueTypeStateful(this EwsValueItem item, EwsVersion version = EwsVersion.Ews11)
    {
      ValueTypeStateful valueTypeStateful = new ValueTypeStateful()
      {
        Id = item.AlternateId,
        State = item.State.ToEwsString(),
        Value = AsEwsValue(item.Value, item.Type),
      };
      // With no LastModified the timestamp falls back to the current UTC time.
      valueTypeStateful.TimeStamp = item.LastModified ?? DateTime.UtcNow;
      // The timestamp is flagged as specified only when LastModified is set and the request is
      // Ews12. An Ews11 response, or an item never modified, leaves it unspecified even though
      // TimeStamp holds a value.
      valueTypeStateful.TimeStampSpecified = item.LastModified.HasValue && version == EwsVersion.Ews12;
      valueTypeStateful.CompatabilityVersion = version;
      return valueTypeStateful;
    }

    /// <summary>
    /// Shallow form used when a value item is listed as a container child: no State or Value. Unit
    /// is passed through as is, even when null, unlike AsValueItemType.
    /// </summary>
    public static ValueItemTypeBase AsValueItemTypeBase(this EwsValueItem item, EwsVersion version = EwsVersion.Ews11)
    {
      return new ValueItemTypeBase()
      {
        Id = item.AlternateId,
        Description = item.Description,
        Name = item.Name,
        Type = item.Type.ToEwsString(),
        Unit = item.Unit,
        Writeable = item.Writeable.ToEwsString(),
        Forceable = item.Forceable.ToEwsString(),
        EnumId = (item.Enum != null) ? item.Enum.AlternateId : string.Empty,
        CompatabilityVersion = version
      };
    }

    public static ValueItemType AsValueItemType(this EwsValueItem item, EwsVersion version = EwsVersion.Ews11)
    {
      // Full form of a value item, including state and formatted value. A null Unit is reported as
      // "none".
      return new ValueItemType()
      {
        Id = item.AlternateId,
        Description = item.Description,
        Name = item.Name,
        State = item.State.ToEwsString(),
        Type = item.Type.ToEwsString(),
        Unit = item.Unit ?? "none",
        Writeable = item.Writeable.ToEwsString(),
        Forceable = item.Forceable.ToEwsString(),
        EnumId = (item.Enum != null) ? item.Enum.AlternateId : string.Empty,
        Value = AsEwsValue(item.Value, item.Type),
        CompatabilityVersion = version
      };
    }

    /// <summary>
    /// Formats a stored value for output. Null or empty becomes an empty string. Boolean text is
    /// lower-cased, so "True" becomes "true". Every other type is returned unchanged.
    /// </summary>
    private static string AsEwsValue(string value, EwsValueTypeEnum type)
    {
      if (string.IsNullOrEmpty(value))
      {
        return string.Empty;
      }

      if (type == EwsValueTypeEnum.Boolean)
      {
        return value.ToLower();
      }

      return value;
    }

    /// <summary>
    /// Builds a container with all four child lists created up front, so a container without
    /// children still yields empty lists rather than null. Children are added in shallow forms:
    /// sub-containers without their own children, and value items without value or state. The order
    /// is containers, then values, histories and alarms.
    /// </summary>
    public static ContainerItemType AsContainerItemType(this EwsContainerItem item, EwsVersion version = EwsVersion.Ews11)
    {
      ContainerItemType containerItemType = new ContainerItemType()
      {
        Id = item.AlternateId,
        Name = item.Name,
        Description = item.Description,
        Type = item.Type.ToEwsString(),
        Items = new ItemType()
        {
          AlarmItems = new List<AlarmItemType>(),
          ContainerItems = new List<ContainerItemSimpleType>(),
          HistoryItems = new List<HistoryItemType>(),
          ValueItems = new List<ValueItemTypeBase>(),
        },
        CompatabilityVersion = version
      };

      foreach (var childItem in item.ContainerItems)
      {
        containerItemType.Items.ContainerItems.Add(AsContainerItemSimpleType(childItem, version));
      }

      foreach (var childItem in item.ValueItems)
      {
        containerItemType.Items.ValueItems.Add(AsValueItemTypeBase(childItem, version));
      }

      foreach (var childItem in item.HistoryItems)
      {
        containerItemType.Items.HistoryItems.Add(AsHistoryItemType(childItem, version));
      }

      foreach (var childItem in item.AlarmItems)
      {
        containerItemType.Items.AlarmItems.Add(AsAlarmItemType(childItem, version));
      }

      return containerItemType;
    }

    public static ContainerItemSimpleType AsContainerItemSimpleType(this EwsContainerItem item, EwsVersion version = EwsVersion.Ews11)
    {
      return new ContainerItemSimpleType()
      {
        Id = item.AlternateId,
        Description = item.Description,
        Name = item.Name,
        Type = item.Type.ToEwsString()
      };
    }

    public static EnumsType AsEnumsType(this EwsEnumItem item, EwsVersion version = EwsVersion.Ews11)
    {
      // Each enum value's number is written with ToString, so a value of 2 becomes "2", paired
      // with its display text.
      return new EnumsType()
      {
        Id = item.AlternateId,
        Name = item.Name,
        EnumValues = new List<EnumType>(item.Values.Select(x => new EnumType()
        {
          Text = x.Text,
          Value = x.Value.ToString()
        }).ToList())
      };
    }

    public static HistoryItemType AsHistoryItemType(this EwsHistoryItem item, EwsVersion version = EwsVersion.Ews11)
    {

      return new HistoryItemType()
      {
        Id = item.AlternateId,
        Description = item.Description,
        Name = item.Name,
        Type = item.Type.ToEwsString(),
        Unit = item.Unit,
        ValueItemId = item.ValueItem.AlternateId,
        CompatabilityVersion = version,
      };
    }

    public static AlarmItemType AsAlarmItemType(this EwsAlarmItem item, EwsVersion version = EwsVersion.Ews11)
    {
      return new AlarmItemType()
      {
        Id = item.AlternateId,
        Description = item.Description,
        Name = item.Name,
        State = item.State.ToEwsString(),
        ValueItemId = (item.ValueItem == null) ? null : item.ValueItem.AlternateId,
        CompatabilityVersion = version
      };
    }

    /// <summary>
    /// Flattens an alarm event: the source's id and name are copied, Priority becomes its string
    /// form, and a missing event type gives an empty Type.
    /// </summary>
    public static AlarmEventsType AsAlarmEventsType(this EwsAlarmEvent item, EwsVersion version = EwsVersion.Ews11)
    {
      return new AlarmEventsType()
      {
        ID = item.AlternateId,
        SourceID = item.Source.AlternateId,
        SourceName = item.Source.Name,
        Acknowledgeable = item.Acknowledgeable.ToEwsString(),
        TimeStampOccurrence = item.OccurrenceDateTime,
        TimeStampTransition = item.TransitionDateTime,
        Priority = item.Priority.ToString(),
        State = item.State.ToEwsString(),
        Type = (item.Type != null) ? item.Type.Name : string.Empty,
        Message = item.Message
      };
    }

    public static bool RetrieveValueItem(this IMongooseValueChangeProcessor processor, string id)
    {
      // The result is stored even when nothing matches, so a failed lookup clears any earlier item
      // to null.
      processor.ValueItem = processor.DataAdapter.ValueItems.FirstOrDefault(x => x.AlternateId == id);
      return processor.ValueItem != null;
    }

    public static ResultType ModifyValue(this IMongooseValueChangeProcessor processor, ValueTypeStateless item, bool isForced = false)
    {
      var resultType = new ResultType
      {
        Id = item.Id,
        Success = false
      };

      // When the incoming value equals the validator's NormalizedValue, no new validation runs and
      // the typed As* values already held by the validator are used. Any other value is validated
      // against the item's type first. A failed validation returns a data-type-inconsistent result
      // instead of throwing.
      if (item.Value != processor.ValueValidator.NormalizedValue && !processor.ValueValidator.Validate(item.Value, processor.ValueItem.Type))
      {
        return processor.CreateDataTypeInconsistendResult(item.Id);
      }

      // A plain write passes a null state; a forced write marks the new value as Forced.
      EwsValueStateEnum? valueState = null;
      if (isForced)
      {
        valueState = EwsValueStateEnum.Forced;
      }

      try
      {
        // String writes pass the raw text. Every other type passes the validator's parsed value,
        // and Enum shares the Integer path through AsInteger.
        switch (processor.ValueItem.Type)
        {
          case EwsValueTypeEnum.Boolean:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, processor.ValueValidator.AsBoolean, valueState);
              break;
            }
          case EwsValueTypeEnum.DateTime:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, processor.ValueValidator.AsDateTime, valueState);
              break;
            }
          case EwsValueTypeEnum.String:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, item.Value, valueState);
              break;
            }
          case EwsValueTypeEnum.Double:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, processor.ValueValidator.AsDouble, valueState);
              break;
            }
          case EwsValueTypeEnum.Long:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, processor.ValueValidator.AsLong, valueState);
              break;
            }
          case EwsValueTypeEnum.Enum:
          case EwsValueTypeEnum.Integer:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, processor.ValueValidator.AsInteger, valueState);
              break;
            }
          case EwsValueTypeEnum.Duration:
            {
              processor.DataAdapter.ModifyValueItemValue(processor.ValueItem, processor.ValueValidator.AsTimeSpan, valueState);
              break;
            }
          default:
            {
              // This exception is also caught below, logged and rethrown.
              throw new NotImplementedException("Unhandled EwsValueTypeEnum enumeration in IMongooseValueChangeProcessor.ModifyValue");
            }
        }

        // Success is set only after the adapter call returns without an exception.
        resultType.Success = true;
      }
      catch(Exception ex)
      {
        // Failures are logged under the EwsServe category and rethrown unchanged, so the caller
        // gets the exception rather than a failed ResultType.
        SxL.Common.Logger.LogError(LogCategory.EwsServe, ex);
        throw;
      }
      return resultType;
    }

    /// <summary>
    /// Searches value, history, alarm and enum items in that order and stops at the first
    /// AlternateId match. An id shared by two collections therefore resolves to the earlier one,
    /// and ItemRetrieved ends null when nothing matches.
    /// </summary>
    public static bool RetrieveItem(this IMongooseItemRetrieveProcessor processor, string id)
    {
      processor.ItemRetrieved = null;
      processor.ItemRetrieved = processor.DataAdapter.ValueItems.FirstOrDefault(x => x.AlternateId == id);
      if (processor.ItemRetrieved != null) return true;
      processor.ItemRetrieved = processor.DataAdapter.HistoryItems.FirstOrDefault(x => x.AlternateId == id);
      if (processor.ItemRetrieved != null) return true;
      processor.ItemRetrieved = processor.DataAdapter.AlarmItems.FirstOrDefault(x => x.AlternateId == id);
      if (processor.ItemRetrieved != null) return true;
      processor.ItemRetrieved = processor.DataAdapter.EnumItems.FirstOrDefault(x => x.AlternateId == id);
      return processor.ItemRetrieved != null;
    }
  }
}
