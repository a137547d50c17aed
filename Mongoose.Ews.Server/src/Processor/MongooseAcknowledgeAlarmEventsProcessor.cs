using System;
using System.Linq;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;
using SxL.Common;

namespace Mongoose.Ews.Server.Processor
{
    /// <summary>
    /// Acknowledges alarm events by the event's alternate id. The base class is relied on to call
    /// IsValidId before IsAcknowledged, IsAcknowledgeable and AcknowledgeAlarm, because those read
    /// CurrentAlarmEvent and the stale flag that the earlier calls set.
    /// </summary>
    public class MongooseAcknowledgeAlarmEventsProcessor : AcknowledgeAlarmEventsProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;
        /// <summary>
        /// Set by IsAcknowledged and read by IsAcknowledgeable, so it only holds for the id most
        /// recently checked.
        /// </summary>
        private bool _isStaleAlarmEvent;

        public MongooseAcknowledgeAlarmEventsProcessor()
        {
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                // Created lazily on first read, and owned by this processor once created.
                return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }
            set
            {
                // The old source is disposed before it is replaced, so a setter call never leaves
                // an undisposed source behind.
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }
        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null)
                return;

            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }

        protected EwsAlarmEvent CurrentAlarmEvent { get; set; }

        protected override ResultType AcknowledgeAlarm(string id)
        {
            var isSuccess = true;
            string msg;
            try
            {
                // Since there can be more than one alarm per source, we may need to acknowledge all of the alarm events for this source
                DataAdapter.AcknowledgeAlarmItem(CurrentAlarmEvent.Source,null,CurrentAlarmEvent.Type,CurrentAlarmEvent.Priority);
                msg = MessageFactory.GetStringForFaultException(SoapFaultCodes.Successful);
            }
            catch (Exception ex)
            {
                Logger.LogError(LogCategory.EwsServe, ex);
                msg = MessageFactory.GetStringForFaultException(SoapFaultCodes.Operation_Failed);
                isSuccess = false;
            }

            return new ResultType
            {
                Id = id,
                Message = msg,
                Success = isSuccess
            };
        }

        protected override bool IsValidId(string id)
        {
            // Caches the matched event for the calls that follow; a null here makes both
            // acknowledge checks return false.
            CurrentAlarmEvent = DataAdapter.AlarmEvents.FirstOrDefault(x => x.AlternateId == id);
            if (CurrentAlarmEvent == null)
                return false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first and every time; the guard only keeps the owned resources
            // from being disposed twice.
            base.Dispose(disposing);
            if (_disposed)
                return;

            if (disposing)
            {
                if (DataAdapter != null)
                    DataAdapter.Dispose();
                DisposeOfProcessorValueDataSource();
            }
            _disposed = true;
        }

        protected override bool IsAcknowledged(string id)
        {
            // per specification: 'HasEventAlreadyBeenAcknowledged': Returns True if the user has already acknowledged the event (Event is in the ACKEVENT or ACKSRC state).
            if (CurrentAlarmEvent == null)
                return false;

            if (CurrentAlarmEvent.State == EwsAlarmStateEnum.Acknowledged)
                return true;

            // Check to see if there are newer alarm events also or if alarm event is in the past
            var newerEventCount = DataAdapter.AlarmEvents.Where(x => (x.Source.Id == CurrentAlarmEvent.Source.Id && x.TransitionDateTime > CurrentAlarmEvent.TransitionDateTime)).ToList().Count(x => (x.Source.Id == CurrentAlarmEvent.Source.Id && x.TransitionDateTime > CurrentAlarmEvent.TransitionDateTime));
            _isStaleAlarmEvent = newerEventCount > 0;

            // Counts as acknowledged only when the source is acknowledged and exactly one newer
            // event exists.
            return (CurrentAlarmEvent.Source.State == EwsAlarmStateEnum.Acknowledged && newerEventCount == 1);

        }

        protected override bool IsAcknowledgeable(string id)
        {
            // per spec: 'IsAlarmEventAcknowledgeable': Returns True if the user can acknowledge the event (Event must not be in the ACKALL or ACKEVENT states, its source must be in an alarm state, the Event must have the possibility of being acknowledged).
            if (CurrentAlarmEvent == null)
                return false;

            if (CurrentAlarmEvent.Acknowledgeable == EwsAlarmAcknowledgeableEnum.No)
                return false;

            // A stale event, one superseded by a later event on its source, cannot be
            // acknowledged.
            return (!_isStaleAlarmEvent);
        }
    }
}
