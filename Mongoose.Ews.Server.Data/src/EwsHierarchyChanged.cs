/*
 * A hierarchy change event that records the changed item's data model type.
 */
using Ews.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsHierarchyChanged : NotificationItemEvent
    {
        public EwsDataModelTypeEnum ItemType { get; set; }
    }
}
