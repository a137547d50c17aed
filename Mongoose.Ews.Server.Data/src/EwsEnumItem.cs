/*
 * An enumeration item in the EWS data model, made of a name and a list of numeric values with
 * display text.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Mongoose.Ews.Server.Data
{
    public class EwsEnumItem : EwsCommonDataItem<int>, INamedEwsCommonDataModelItem
    {
        public EwsEnumItem()
        {
            // Values starts out empty rather than null, so callers can add to a new item right
            // away.
            Values = new List<EwsEnumItemValue>();
        }

        /// <summary>
        /// Enum Item Name
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }
        
        public virtual List<EwsEnumItemValue> Values { get; set; }

        /// <summary>
        /// Items of this class always report the EnumItem data model type.
        /// </summary>
        public override global::Ews.Common.EwsDataModelTypeEnum DataModelType
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return global::Ews.Common.EwsDataModelTypeEnum.EnumItem; }
        }
    }
}
