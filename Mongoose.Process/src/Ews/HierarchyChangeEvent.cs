/*
 * Data holder with no behaviour, keeping an identifier, a time stamp and a change type as
 * free-form text.
 */
using System;

namespace Mongoose.Process.Ews
{
    /// <summary>
    /// Represents a hierarchy change event.
    /// </summary>
    public class HierarchyChangeEvent
    {
        public string Id
        {
            get;
            set;
        }

        public DateTime TimeStamp
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }
    }
}
