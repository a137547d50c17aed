using Ews.Common;
using Mongoose.Ews.Server.Data.Resources;
using SxL.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Mongoose Data Item History Item for a data source
    /// </summary>
    public class EwsHistoryItem : EwsCommonDataItem<int>, IValidatableObject, INamedEwsCommonDataModelItem, IDescription
    {
        /// <summary>
        /// Data Item Name
        /// </summary>
        [MaxLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// Data Item Description
        /// </summary>
        [MaxLength(1023)]
        public string Description { get; set; }

        /// <summary>
        /// EWS Data Type
        /// </summary>
        public EwsValueTypeEnum Type { get; set; }

        /// <summary>
        /// Unit of measure
        /// </summary>
        [MaxLength(100)]
        public string Unit { get; set; }

        /// <summary>
        /// Indicates whether history is being recorded for this item.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Value Item
        /// </summary>
        public virtual EwsValueItem ValueItem { get; set; }

        /// <summary>
        /// A history item is invalid without its value item, because the records describe that
        /// value.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (ValueItem == null)
            {
                // Yields a single error when ValueItem is missing.
                yield return new ValidationResult(Prompts.ValueItemRequired); ;
            }
        }

        /// <summary>
        /// EWS Data Model Type
        /// </summary>
        public override EwsDataModelTypeEnum DataModelType { [MethodImpl(MethodImplOptions.AggressiveInlining)]get { return EwsDataModelTypeEnum.HistoryItem; } }

        public override string ToString() { return Name; }
    }
}
