/*
 * Base for processors working from a queue of TQueueItem objects. It owns a Queue setting,
 * forwards AddToQueue to it, and after error-free validation subscribes OnPeekCompleted to the
 * queue's PeekCompleted event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Messaging;
using Mongoose.Common;
using SxL.Common;

namespace Mongoose.Process.Queue
{
    public abstract class QueueProcessorBase<TQueueItem> : Processor where TQueueItem : class
    {
        protected QueueProcessorBase()
        {
            Queue = new Queue();
        }

        [Required]
        public Queue Queue { get; set; }

        public override List<Prompt> OnValidateInstanceCompleted(List<Prompt> prompts)
        {
            if (prompts.Any(x => x.Severity == PromptSeverity.Error))
            {
                return prompts;
            }

            // Reading MessageQueue here opens or creates the queue. Each call adds another
            // subscription, so a repeated call runs the handler more than once per peek.
            Queue.MessageQueue.PeekCompleted += OnPeekCompleted;
            return prompts;
        }

        protected void AddToQueue(TQueueItem dataItem)
        {
            Queue.AddToQueue(dataItem);
        }

        /// <summary>
        /// Subclasses that begin a peek must override this, since the base handler throws.
        /// </summary>
        protected virtual void OnPeekCompleted(object sender, PeekCompletedEventArgs e)
        {
            throw new ApplicationException("OnPeekCompleted without implementation.  Did you Peek without overrideing this method?");
        }
    }
}
