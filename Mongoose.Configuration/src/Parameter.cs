/*
 * A Parameter is one named configuration value stored as a string, with its target type kept as a
 * type-name string and with tooltip, bounds, required flag, visibility rules and encryption flags
 * for presenting and checking it. Visibility is kept as JSON in VisibilityRaw and parsed on each
 * read, while IsEnum is resolved from Type and cached until Type changes. Three nullable foreign
 * keys let a parameter belong to a process configuration, a REST configuration or a parameter set.
 */
using Mongoose.Common.Attributes;
using Mongoose.Common.Data;
using Newtonsoft.Json;
using SxL.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using System.Web.Script.Serialization;

// ReSharper disable CheckNamespace

namespace Mongoose.Configuration
{
    public class Parameter : EntityBase<int>, IEncryptable, ITooltip, IParentableConfigurationItem, IVisibility
    {
        #region Backing
        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private string _type = "String";
        /// <summary>
        /// Null means not yet worked out; the Type setter clears it.
        /// </summary>
        private bool? _isEnum;
        private PropertyInfo _encryptedPropery;

        #endregion Backing

        public Parameter()
        {
        }

        #region Properties

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        public string Value { get; set; }

        [StringLength(500)]
        public string Tooltip { get; set; }

        [NotMapped]
        public Visibility Visibility
        {
            get
            {
                try
                {
                    // Parsed again on every read, so edits to the returned object persist only if
                    // it is assigned back; a null or malformed VisibilityRaw yields null.
                    return JsonConvert.DeserializeObject<Visibility>(VisibilityRaw);
                }
                catch(Exception)
                {
                    return null;
                }
            }
            set 
            {
                var jsonValue = value.ToJSON();
                // An empty serialization is stored as null rather than an empty string.
                VisibilityRaw = string.IsNullOrEmpty(jsonValue) ? null : jsonValue;
            }
        }

        public string VisibilityRaw { get; private set; }

        public bool IsRequired { get; set; }

        public string Type
        {
            get
            {
                return _type ?? (Type = typeof (string).AssemblyQualifiedName);
            }
            set
            {
                _type = value;
                _isEnum = null;
            }
        }

        [ConfigurationIgnore]
        public bool IsEnum
        {
            get
            {
                if (!_isEnum.HasValue)
                {
                    try
                    {
                        // A name Type.GetType cannot resolve gives null, and the resulting
                        // exception is caught and cached as false.
                        _isEnum = System.Type.GetType(Type).IsEnum;
                    }
                    catch (Exception)
                    {
                        _isEnum = false;
                    }
                }
                return _isEnum.Value;
            }
        }

        public string Minimum { get; set; }

        public string Maximum { get; set; }

        public bool IsEncrypted { get; set; }

        public bool GetsEncrypted { get; set; }

        public string Vector { get; set; }

        public PropertyInfo EncryptedPropery
        {
            // The Value property's metadata, looked up once and cached on this instance.
            get { return _encryptedPropery ?? (_encryptedPropery = GetType().GetProperty("Value")); }
        }

        #region Traversable
        #region ProcessConfiguration

        [ForeignKey("ParentProcessConfiguration")]
        public int? ParentProcessConfigurationId { get; set; }

        [NotTraverseable]
        [ScriptIgnore]
        public virtual ProcessConfiguration ParentProcessConfiguration { get; set; }

        #endregion ProcessConfiguration

        #region RestConfiguration

        [ForeignKey("ParentRestConfiguration")]
        public int? ParentRestConfigurationId { get; set; }

        [NotTraverseable]
        [ScriptIgnore]
        public virtual RestConfiguration ParentRestConfiguration { get; set; }

        #endregion RestConfiguration

        #region ParameterSet

        [ForeignKey("ParentParameterSet")]
        public int? ParentParameterSetId { get; set; }

        [NotTraverseable]
        [ScriptIgnore]
        public virtual ParameterSet ParentParameterSet { get; set; }

        #endregion ParameterSet

        #endregion Traversable

        #endregion Properties

        #region Methods

        public Parameter Clone()
        {
            // Copies values and VisibilityRaw but not Id, parent ids or navigation properties, so
            // a clone is unattached until a parent id is set.
            return new Parameter
            {
                Name = Name,
                Value = Value,
                Tooltip = Tooltip,
                IsRequired = IsRequired,
                Type = Type,
                Minimum = Minimum,
                Maximum = Maximum,
                IsEncrypted = IsEncrypted,
                GetsEncrypted = GetsEncrypted,
                Vector = Vector,
                VisibilityRaw = VisibilityRaw
            };
        }

        public override string ToString()
        {
            return $"Parameter {Name}";
        }

        #endregion Methods
    }
}
