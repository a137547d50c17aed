/*
 * Configurable wrapper around one MSMQ queue named by Name. The MessageQueue property opens the
 * queue on first use, or creates it as a transactional, recoverable queue when it does not exist.
 * It does this under a lock shared by every Queue instance, and validation, EnsureQueueExists and
 * AddToQueue all go through it. IsFull reads the queue's message count from a performance counter
 * named after ModifiedName.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Messaging;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using System.ComponentModel.DataAnnotations;
using Mongoose.Process.Resources;
using SxL.Common;
using System;
using System.Globalization;

namespace Mongoose.Process.Queue
{
    public class Queue : ITraversable, IValidatableObject
    {
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Cached on the first read of ModifiedName; later changes to Name do not update it.
        /// </summary>
        private string _modifiedName;
        private static readonly object QueueCreateLock = new object();
        private MessageQueue _messageQueue;

        /// <summary>
        /// Performance counter instance name. A leading ".\" becomes the machine name, so ".\q1" on
        /// host H gives "H\q1"; other names pass through unchanged.
        /// </summary>
        private string ModifiedName
        {
            get
            {
                if (!string.IsNullOrEmpty(_modifiedName))
                {
                    return _modifiedName;
                }

                if (Name.StartsWith(@".\", true, CultureInfo.InvariantCulture))
                {
                    _modifiedName = Environment.MachineName + @"\" + Name.Substring(2);
                }
                else
                {
                    _modifiedName = Name;
                }

                return _modifiedName;
            }
        }

        public string Label { get; set; }

        [ConfigurationIgnore]
        public MessageQueue MessageQueue
        {
            get
            {
                if (_messageQueue == null)
                {
                    // The lock is static, so only one instance at a time may open or create a
                    // queue. The second null check stops a thread that waited on the lock from
                    // creating the queue again.
                    lock (QueueCreateLock)
                    {
                        if (_messageQueue != null)
                        {
                            return _messageQueue;
                        }

                        if (MessageQueue.Exists(Name))
                        {
                            _messageQueue = new MessageQueue(Name);
                        }
                        else
                        {
                            // The second argument makes the new queue transactional, which the
                            // transactional Send in AddToQueue relies on. Label is applied only
                            // when the queue is created here, not to an existing one.
                            _messageQueue = MessageQueue.Create(Name, true);
                            _messageQueue.DefaultPropertiesToSend.Recoverable = true;

                            if (!string.IsNullOrEmpty(Label))
                            {
                                _messageQueue.Label = Label;
                            }
                        }
                    }
                }

                return _messageQueue;
            }
        }

        /// <summary>
        /// Opens or creates the queue through MessageQueue; any exception is logged and reported as
        /// false.
        /// </summary>
        public bool EnsureQueueExists()
        {
            try
            {
                return MessageQueue != null;
            }
            catch (Exception e)
            {
                Logger.LogError(LogCategory.Processor, e);
            }

            return false;
        }

        /// <summary>
        /// A null limit means no limit. The comparison is strict: with a limit of 100, a count of
        /// 100 is not full and 101 is. Counter failures are logged and treated as not full.
        /// </summary>
        public bool IsFull(long? maxQueueLength)
        {
            if (!maxQueueLength.HasValue)
            {
                return false;
            }

            try
            {
                using var queueCounter = new PerformanceCounter("MSMQ Queue", "Messages in Queue", ModifiedName);

                var count = queueCounter.NextValue();

                return (count > maxQueueLength);
            }
            catch (Exception e)
            {
                Logger.LogError(LogCategory.Processor, e);
                return false;
            }
        }

        public void AddToQueue<TQueueItem>(TQueueItem dataItem)
        {
            if (dataItem == null)
            {
                return;
            }

            // If Send throws, the transaction is disposed without a commit. Disposing it returns its
            // connection at once, not at finalization (Mono's RabbitMQ provider holds one per
            // transaction).
            using (var messageQueueTransaction = new MessageQueueTransaction())
            {
                messageQueueTransaction.Begin();
                MessageQueue.Send(dataItem, messageQueueTransaction);
                messageQueueTransaction.Commit();
            }
            Logger.LogInfo(LogCategory.Processor, Name, "Item enqued!", dataItem);
        }

        /// <summary>
        /// Validation opens or creates the queue, so validating a Queue can create it; failure is
        /// reported against the MessageQueue member.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (!EnsureQueueExists())
            {
                yield return new ValidationResult(Prompts.MessageQueueCreationError, new List<string> { "MessageQueue" });
            }
        }
    }
}
