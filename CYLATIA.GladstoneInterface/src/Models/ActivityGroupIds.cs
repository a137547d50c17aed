/*
 * Wraps a single string key and value pair as a settable model property.
 */
namespace CYLATIA.GladstoneInterface.Models
{
  
    public class ActivityGroupIds
    {
        public System.Collections.Generic.KeyValuePair<string, string> ActivityIdsPair { get; set; }
    }
}
