/*
 * Describes the web service to callers and supplies a request processor for each operation the
 * base data exchange handles. Every property except LogCategory opens a
 * MongooseGetWebServiceInformationProcessor, reads one value from its DataAdapter and disposes it.
 * The Create methods are overrides the base class calls when it needs the handler for an
 * operation, and each returns a newly constructed Mongoose processor. The class has no fields, so
 * any state lives behind the data adapters that the processors resolve.
 */
using System;
using System.Collections.Generic;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;
using Mongoose.Ews.Server.Processor;

namespace Mongoose.Ews.Server
{
  /// <summary>
  /// Each property getter below builds a new information processor, reads its data adapter and
  /// disposes it, so every read resolves its dependencies again and sees the current settings
  /// rather than a cached copy.
  /// </summary>
  public class MongooseDataExchange : DataExchangeBase<EwsAlarmEvent, EwsHistoryRecord, EwsNotificationItem>
  {
    public override List<string> SupportedMethodNames
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          // The return expression is evaluated before the using block disposes the processor.
          // Whatever list the adapter property returns is handed to the caller after its processor
          // is gone.
          return processor.DataAdapter.SupportedMethodNames;
        }
      }
    }

    public override string ServerName
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.ServerName;
        }
      }
    }

    /// <summary>
    /// Reading ServerName, ServerId and ServerVersion one after another builds three separate
    /// processors, each with its own adapter. The three values are therefore not read from a single
    /// snapshot.
    /// </summary>
    public override string ServerId
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.ServerId;
        }
      }
    }

    public override string ServerVersion
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.ServerVersion;
        }
      }
    }

    public override List<string> SupportedProfiles
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.SupportedProfiles;
        }
      }
    }

    public override List<string> SupportedAlarmEventTypes
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.SupportedAlarmEventTypes;
        }
      }
    }

    public override List<string> SupportedSystemEventTypes
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.SupportedSystemEventTypes;
        }
      }
    }

    public override bool MetadataAllowed
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.MetadataAllowed;
        }
      }
    }

    /// <summary>
    /// This is a whole number of minutes, while DefaultSubscriptionDuration below is a TimeSpan.
    /// Convert before comparing them, for example a value of 60 here matches
    /// TimeSpan.FromMinutes(60).
    /// </summary>
    public override int MaximumSubscriptionDurationInMinutes
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.MaximumSubscriptionDurationInMinutes;
        }
      }
    }

    public override TimeSpan DefaultSubscriptionDuration
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.DefaultSubscriptionDuration;
        }
      }
    }

    /// <summary>
    /// The page size is read again on every access, so two reads during one paging sequence can
    /// differ if the adapter's setting changes in between.
    /// </summary>
    public override int PageSize
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.PageSize;
        }
      }
    }

    public override string LogCategory
    {
      get
      {
        // This is the only property that does not go through the information processor, because
        // the category is a fixed constant.
        return Common.LogCategory.EwsServe;
      }
    }
    public override bool IsLicensed
    {
      get
      {
        // The licensed flag comes from the data adapter, not from the service host, so the host
        // and this class can disagree.
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.IsLicensed;
        }
      }
    }
    /// <summary>
    /// The features come straight from the adapter whatever IsLicensed reports, because this getter
    /// does no license check of its own.
    /// </summary>
    public override Dictionary<string, string> CustomLicenseFeatures
    {
      get
      {
        using (var processor = new MongooseGetWebServiceInformationProcessor())
        {
          return processor.DataAdapter.CustomLicenseFeatures;
        }
      }
    }

    /// <summary>
    /// Each factory method returns a new processor per call. Every processor resolves its own data
    /// adapter and dependencies in its constructor, so processors are not shared between requests.
    /// </summary>
    protected override AcknowledgeAlarmEventsProcessor CreateAcknowledgeAlarmEventsProcessor()
    {
      return new MongooseAcknowledgeAlarmEventsProcessor();
    }

    protected override ForceValuesProcessor CreateForceValuesProcessor()
    {
      // Its constructor resolves a data adapter, an action broker and a cache from
      // MongooseObjectFactory and creates its value validator. Each call therefore pays for those
      // lookups.
      return new MongooseForceValuesProcessor();
    }

    protected override GetAlarmEventsProcessor<EwsAlarmEvent> CreateGetAlarmEventsProcessor()
    {
      return new MongooseGetAlarmEventsProcessor();
    }

    protected override GetAlarmEventTypesProcessor CreateGetAlarmEventTypesProcessor()
    {
      return new MongooseGetAlarmEventTypesProcessor();
    }

    protected override GetAlarmHistoryProcessor<EwsAlarmEvent> CreateGetAlarmHistoryProcessor()
    {
      return new MongooseGetAlarmHistoryProcessor();
    }

    protected override GetContainerItemsProcessor CreateGetContainerItemsProcessor()
    {
      return new MongooseGetContainerItemsProcessor();
    }

    protected override GetEnumsProcessor CreateGetEnumsProcessor()
    {
      return new MongooseGetEnumsProcessor();
    }

    protected override GetHierarchicalInformationProcessor CreateGetHierarchicalInformationProcessor()
    {
      return new MongooseGetHierarchicalInformationProcessor();
    }

    protected override GetHistoricalDataAggregationProcessor CreateGetHistoricalDataAggregationProcessor()
    {
      return new MongooseGetHistoricalDataAggregationProcessor();
    }

    protected override GetHistoryProcessor<EwsHistoryRecord> CreateGetHistoryProcessor()
    {
      return new MongooseGetHistoryProcessor();
    }

    protected override GetItemsProcessor CreateGetItemsProcessor()
    {
      return new MongooseGetItemsProcessor();
    }

    protected override GetNotificationProcessor<EwsNotificationItem> CreateGetNotificationProcessor()
    {
      return new MongooseGetNotificationProcessor();
    }

    protected override GetSystemEventsProcessor CreateGetSystemEventsProcessor()
    {
      return new MongooseGetSystemEventsProcessor();
    }

    protected override GetUpdatedAlarmEventsProcessor<EwsAlarmEvent> CreateGetUpdatedAlarmEventsProcessor()
    {
      return new MongooseGetUpdatedAlarmEventsProcessor();
    }

    protected override GetSystemEventTypesProcessor CreateGetSystemEventTypesProcessor()
    {
      return new MongooseGetSystemEventTypesProcessor();
    }

    protected override GetValuesProcessor CreateGetValuesProcessor()
    {
      return new MongooseGetValuesProcessor();
    }

    protected override GetWebServiceInformationProcessor CreateGetWebServiceInformationProcessor()
    {
      // This is the same processor type the property getters use, but the getters' using blocks do
      // not cover this instance. Disposing it is left to whoever receives it from this method.
      return new MongooseGetWebServiceInformationProcessor();
    }

    protected override RenewProcessor CreateRenewProcessor()
    {
      return new MongooseRenewProcessor();
    }

    protected override SetValuesProcessor CreateSetValuesProcessor()
    {
      return new MongooseSetValuesProcessor();
    }

    protected override SubscribeProcessor CreateSubscribeProcessor()
    {
      // No subscription state is kept in this class between the Subscribe, Renew and Unsubscribe
      // processors. Each call gets an unrelated instance.
      return new MongooseSubscribeProcessor();
    }

    protected override UnforceValuesProcessor CreateUnforceValuesProcessor()
    {
      return new MongooseUnforceValuesProcessor();
    }

    protected override UnsubscribeProcessor CreateUnsubscribeProcessor()
    {
      return new MongooseUnsubscribeProcessor();
    }
  }
}
