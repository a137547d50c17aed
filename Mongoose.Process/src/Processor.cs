/*
 * Base class for configurable processors. Execute stores the caller's cancellation token and mode,
 * then runs instance validation. Only when that yields no Error prompt does it call the subclass's
 * Execute_Subclass, collecting every prompt into one ProcessorResult. Exceptions are caught there
 * and become Error prompts, including OperationCanceledException from CheckCancellationToken or
 * NoBusyWait. The action broker, cache and processor value source are fetched lazily from
 * MongooseObjectFactory.Current on first use, and Dispose releases the value source.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Mongoose.Common.Data;
using Mongoose.Common.Data.Licensing;
using Mongoose.Process.Resources;
using SxL.Common;
using Type = System.Type;

namespace Mongoose.Process
{
    public abstract class Processor : IProcessor, ILicensable, IProcessorValueHelper
    {
        #region Constructors
        protected Processor() { }

        #endregion

        #region Properties

        [ConfigurationIgnore]
        public string Name { get; set; }

        [ConfigurationIgnore]
        public int ConfigurationId { get; set; }

        /// <summary>
        /// Reads the token stored by Execute. Before Execute runs, the token is the default value,
        /// which never reports cancellation.
        /// </summary>
        [ConfigurationIgnore]
        public bool IsCancellationRequested
        {
            get { return CancellationToken.IsCancellationRequested; }
        }

        private IActionBroker _actionBroker;
        /// <summary>
        /// Resolved from the object factory on first read unless a value was assigned first;
        /// assigning null makes the next read resolve again.
        /// </summary>
        protected IActionBroker ActionBroker
        {
            get { return _actionBroker ?? (_actionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>()); }
            set { _actionBroker = value; }
        }
        private ICache _cache;
        protected ICache Cache
        {
            get { return _cache ?? (_cache = MongooseObjectFactory.Current.GetInstance<ICache>()); }
        }
        #endregion

        #region Member Methods

        public Prompt CreateProcessCancelledPrompt()
        {
            return new Prompt { Message = Prompts.ProcessorCancelledByWorkerManager, Severity = PromptSeverity.Error };
        }

        protected CancellationToken CancellationToken { get; private set; }

        /// <summary>
        /// Checks if the cancellation token has had a cancellation request.  If so, CleanupBeforeCancellation will be called,
        /// followed by a throw of OperationCanceledException.
        /// 
        /// This method should be called preferably following a call to Thread.Sleep(50).  The framework was designed so that most
        /// derivations would never need to call this method and would leverage it implictly by calling the base functionality in certain locations in the
        /// Execute code flow.
        /// </summary>
        protected void CheckCancellationToken()
        {
            if (CancellationToken.IsCancellationRequested)
            {
                CleanupBeforeCancellation();
                CancellationToken.ThrowIfCancellationRequested();
            }
        }
        /// <summary>
        /// If needed, this empty-body virtual method can be overried to to any cleanup that is needed before the operation is cancelled.
        /// </summary>
        protected virtual void CleanupBeforeCancellation() { }

        [ConfigurationIgnore]
        public ProcessorExecutionMode ExecutionMode { get; private set; }

        public ProcessorResult Execute(CancellationToken token, ProcessorExecutionMode mode = ProcessorExecutionMode.Normal)
        {
            // The token and mode must be stored before the subclass runs, because
            // CheckCancellationToken and NoBusyWait read them.
            CancellationToken = token;
            ExecutionMode = mode;
            Logger.LogDebug(LogCategory.Processor, string.Format("Processor {0} Execute started", Name));

            var returnValue = new ProcessorResult
            {
                Prompts = new List<Prompt>()
            };

            try
            {
                // Validation prompts are logged and kept in the result even when the run goes on.
                returnValue.Prompts.AddRange(this.ValidateInstance());
                returnValue.Prompts.ForEach(x => Logger.LogInfo(LogCategory.Processor, string.Format("{0}: {1}", x.Severity, x.Message)));

                // Any Error prompt stops the run here with Success left false, so Execute_Subclass
                // never runs on an invalid configuration.
                if (returnValue.Prompts.Any(x => x.Severity == PromptSeverity.Error))
                {
                    return returnValue;
                }

                // AddRange enumerates the subclass result inside the try, so exceptions from a
                // lazily yielded sequence are also caught below.
                returnValue.Prompts.AddRange(Execute_Subclass());
                // Warning or info prompts do not fail the run; a single Error prompt from
                // Execute_Subclass does.
                returnValue.Success = returnValue.Prompts.All(x => x.Severity != PromptSeverity.Error);

                if (returnValue.Prompts.Count > 0)
                {
                    returnValue.Prompts.ForEach(x => Logger.LogInfo(LogCategory.Processor, string.Format("Validation Prompt for {0}: {1} ", Name, x)));
                }
            }
            catch (Exception e)
            {
                // An exception from validation or Execute_Subclass, cancellation included, leaves
                // Success false and is added as an Error prompt instead of reaching the caller.
                Logger.LogError(LogCategory.Processor, e, Name);
                returnValue.Prompts.Add(e.ToPrompt(PromptSeverity.Error));
            }

            Logger.LogDebug(LogCategory.Processor, string.Format("Processor {0} Execute completed", Name));
            return returnValue;
        }

        /// <summary>
        /// Work for one run. It may call CheckCancellationToken or NoBusyWait to honour
        /// cancellation, and any Error prompt it returns marks the run as failed.
        /// </summary>
        protected abstract IEnumerable<Prompt> Execute_Subclass();

        public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// Hook that receives the validation prompts and returns the list to keep; the default
        /// returns it unchanged.
        /// </summary>
        public virtual List<Prompt> OnValidateInstanceCompleted(List<Prompt> prompts)
        {
            return prompts;
        }
        #endregion

        #region Licensing
        public virtual bool IsLicensed
        {
            get { return true; }
        }
        public virtual IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license)
        {
            return new List<Prompt>();
        }
        #endregion



        #region Processor Value Data


        private IProcessorValueDataSource _processorValueDataSource;

        [ConfigurationIgnore]
        public IProcessorValueDataSource ProcessorValueSource
        {
            // Resolved from the object factory on first read and cached until it is replaced or
            // disposed.
            get
            {
                return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }
            set
            {
                // The currently held source is disposed before the new value is stored, even when
                // the new value is that same object.
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }

        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null)
            {
                return;
            }
            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        private bool _disposed;

        /// <summary>
        /// The _disposed flag means repeated calls release the value source only once; when
        /// disposing is false nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    DisposeOfProcessorValueDataSource();
                }

                _disposed = true;
            }
        }
        #endregion





        #region Test area
        /// <summary>
        /// Waits for the given duration in steps of 50 milliseconds, checking for a cancellation request after each step.
        /// </summary>
        /// <param name="duration"></param>
        /// <param name="throwIfCancellationIsRequested"></param>
        protected void NoBusyWait(long duration, bool throwIfCancellationIsRequested = true)
        {
            // Elapsed time is measured from this wall-clock reading after each 50 ms sleep. For a
            // duration of 120 the loop sleeps three times and ends after about 150 ms. A duration
            // of zero or less still sleeps once.
            var current = DateTime.Now;
            TimeSpan timeSpan;
            do
            {
                Thread.Sleep(50);
                // With throwing enabled, cancellation runs CleanupBeforeCancellation and then
                // throws. Otherwise the wait just ends early, without cleanup.
                if (throwIfCancellationIsRequested)
                {
                    CheckCancellationToken();
                }
                else if (IsCancellationRequested)
                {
                    return;
                }

                timeSpan = DateTime.Now - current;
            }
            while (timeSpan.TotalMilliseconds < duration);
        }
        #endregion

        /// <summary>
        /// Explicit ILicensable member that returns the runtime type through object.GetType, so a
        /// derived processor reports its own type.
        /// </summary>
        Type ILicensable.GetType()
        {
            return this.GetType();
        }
    }
}
