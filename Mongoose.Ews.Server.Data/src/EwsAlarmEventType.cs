using System.ComponentModel.DataAnnotations;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// A named category of alarm events; only Name is required.
    /// </summary>
    public class EwsAlarmEventType : EwsServerItem<int>, IDescription
    {
        /// <summary>
        /// Alarm event type Name
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// Alarm event type Description
        /// </summary>
        [MaxLength(1023)]
        public string Description { get; set; }
    }
}
