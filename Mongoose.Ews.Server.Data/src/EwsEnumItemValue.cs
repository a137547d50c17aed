/*
 * A single numeric value and its display text, one entry in an EwsEnumItem's Values.
 */
using System.ComponentModel.DataAnnotations;

namespace Mongoose.Ews.Server.Data
{
    public class EwsEnumItemValue : EwsServerItem<int>
    {
        [Required]
        public int Value { get; set; }

        [Required]
        [MaxLength(100)]
        public string Text { get; set; }
    }
}
