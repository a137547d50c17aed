/*
 * Describes how to build a configured object as an assembly file, a class name and a tree of named
 * Parameters and ParameterSets, and moves values between that tree and live objects by reflection.
 * ExtractConfiguration walks a type's public writable properties to build the tree. Properties
 * ObjectExaminer classes as primitive become Parameters with bounds, defaults and required flags
 * taken from attributes. Collections become collection ParameterSets, and other properties become
 * nested ParameterSets built recursively. InstantiateInstance goes the other way: it creates the
 * object, then HydrateParameters and HydrateParameterSets copy values back, recursing into child
 * objects and collection members. Synchronize merges another configuration's tree into this one by
 * name.
 */
using Mongoose.Common.Attributes;
using Mongoose.Common.Data;
using Mongoose.Common.Data.Licensing;
using Newtonsoft.Json;
using SxL.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using Mongoose.Common;


namespace Mongoose.Configuration
{
    /// <summary>
    /// Persisted as an entity with an int Id; that Id is copied onto created instances as
    /// ConfigurationId and becomes the parent id of children added by Synchronize.
    /// </summary>
    public abstract class ConfigurationBase : EntityBase<int>, IParameterized, IBindingInformation
    {
        #region Properties

        /// <summary>
        /// Filled by ExtractConfiguration from a throwaway instance of the described type;
        /// ConfigurationIgnore makes extraction skip any property that carries it.
        /// </summary>
        [ConfigurationIgnore]
        public bool IsLicensed { get; set; }

        [MaxLength(100)]
        public string Name { get; set; }

        [MaxLength(1000)]
        public string Description { get; set; }

        /// <summary>
        /// Together with ClassName, handed to ActivatorHelper to find and create the configured
        /// type; ExtractConfiguration stores the manifest module file name here.
        /// </summary>
        [Required]
        [MaxLength(4000)]
        public string AssemblyFile { get; set; }

        [Required]
        [MaxLength(4000)]
        public string ClassName { get; set; }

        /// <summary>
        /// Values for this level, matched to properties by Name during hydration and to each other
        /// by Name during synchronization.
        /// </summary>
        public virtual List<Parameter> Parameters { get; set; }

        /// <summary>
        /// Named entries map to child-object properties of the same name; entries with a null or
        /// empty name are collection members.
        /// </summary>
        public virtual List<ParameterSet> ParameterSets { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// ActivatorHelper also reports the actual type created, and hydration runs against that
        /// type rather than T, so properties declared only on the derived class are found. Name and
        /// ConfigurationId are assigned after hydration, so they win over any parameter that set
        /// Name.
        /// </summary>
        public virtual T InstantiateInstance<T>() where T : IDerivedFromConfiguration
        {
            Type derivedType;
            var instance = ActivatorHelper.ActivateObject<T>(AssemblyFile, ClassName, out derivedType);
            HydrateParameterizedEntity(instance, derivedType, this);
            instance.Name = Name;
            instance.ConfigurationId = Id;
            return instance;
        }

        /// <summary>
        /// Parameters are applied before parameter sets; the explicit type lets the
        /// collection-member path hydrate against the element type it chose.
        /// </summary>
        protected void HydrateParameterizedEntity(object entity, Type entityType, IParameterized parameterized)
        {
            HydrateParameters(entity, entityType, parameterized.Parameters);
            HydrateParameterSets(entity, entityType, parameterized.ParameterSets);
        }

        /// <summary>
        ///   Hydrate an entity with the parameters and parameter sets defined by an IParmeterized object.
        ///   If the IParameterized is a configuration with one or more parameters, those parameters are
        ///   hydrated into the entity. Additionally if the configuration contains one or more parameter sets,
        ///   those are hydrated into the entity as well along with any parameter sets.
        /// </summary>
        /// <param name="entity">The object to be hydrated</param>
        /// <param name="parameterized">An object containing a set of parameters and parameter sets to hydrate the entity with.</param>
        /// <exception cref="ArgumentNullException">If the entity is null</exception>
        protected void HydrateParameterizedEntity(object entity, IParameterized parameterized)
        {
            // Needed because entity.GetType() below cannot be called on null.
            if (entity == null)
            {
                throw new ArgumentNullException("entity", $"A null entity cannot be hydrated. Iparameterized is {parameterized}.");
            }

            HydrateParameterizedEntity(entity, entity.GetType(), parameterized);
        }

        /// <summary>
        ///   Hydrate an entity with a collection of Parameter objects
        /// </summary>
        /// <param name="entity">The object to be hydrated</param>
        /// <param name="parameters">A collection of Parameter objects</param>
        protected void HydrateParameters(object entity, Type entityType, IEnumerable<Parameter> parameters)
        {
            // A null list means there is nothing to set.
            if (parameters == null)
            {
                return;
            }

            // Unnamed parameters are skipped, since they cannot match a property.
            foreach (var parameter in parameters.Where(x => !string.IsNullOrEmpty(x.Name)))
            {
                // Lookup is by exact, case-sensitive public property name; a parameter with no
                // matching property is silently ignored.
                var property = entityType.GetProperty(parameter.Name);
                if (property == null)
                {
                    continue;
                }

                try
                {
                    // Values must be decrypted before hydration; a parameter still marked
                    // encrypted throws, and the catch below rewraps it.
                    if (parameter.IsEncrypted)
                    {
                        throw new InvalidDataException(string.Format(Resources.Prompts.ParameterNotDecrypted, parameter.Name));
                    }
                    else
                    {
                        // The stored string is converted to the property's type by
                        // BoxValueIntoType, e.g. "5" for an int property becomes the boxed int 5.
                        ObjectExaminer.SetObjectMemberValue(entity, property, ObjectExaminer.BoxValueIntoType(parameter.Value, property.PropertyType));
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including the encrypted case, surfaces as one
                    // ApplicationException naming the parameter, target type and value; only the
                    // inner message text is carried over.
                    throw new ApplicationException($"Error when setting parameter [{parameter.Name}] of type [{property.PropertyType}] to value [{parameter.Value ?? "Null"}]. Exception: {ex.Message}");
                }
            }
        }

        /// <summary>
        ///   Hydrates a collection of parameters into an entity
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="entityType"></param>
        /// <param name="parameterSets"></param>
        protected void HydrateParameterSets(object entity, Type entityType, IEnumerable<ParameterSet> parameterSets)
        {
            // A null list means there is nothing to hydrate.
            if (parameterSets == null)
            {
                return;
            }

            // Worked out once per call from interface names, so any type implementing a generic or
            // non-generic IList, ICollection or IEnumerable counts; List<int>, for example,
            // matches through IList`1.
            var isAnIEnumerable = entityType.GetInterfaces().Any(x => x.Name.Contains("IList") || x.Name.Contains("ICollection") || x.Name.Contains("IEnumerable"));

            foreach (var parameterSet in parameterSets)
            {
                // An unnamed set stands for one collection member, to be added to the entity
                // itself.
                if (string.IsNullOrEmpty(parameterSet.Name))
                {
                    // Probably a generic collection (i.e., unnamed collection instance)

                    if (isAnIEnumerable)
                    {
                        // The member's parameters are first matched against the collection
                        // object's own properties; a value member's single parameter is named
                        // Value, so it is skipped unless the collection type has a property of
                        // that name.
                        HydrateParameters(entity, entityType, parameterSet.Parameters);

                        // A generic collections should only have a single unnamed parameter set
                        var elementType = entityType.GenericTypeArguments[0];

                        // Value types other than enums (primitives, strings, decimals, dates, guids
                        // and their nullables) are stored as a single parameter, so only
                        // Parameters[0] is read; an empty parameter list throws.
                        if (!elementType.IsEnum && ObjectExaminer.IsValueType(elementType))
                        {
                            object boxedValue = ObjectExaminer.BoxValueIntoType(parameterSet.Parameters[0].Value, elementType);
                            // Add is found by name and invoked reflectively, so each unnamed set
                            // appends one element, in set order.
                            entityType.GetMethod("Add").Invoke(entity, new[] { boxedValue });
                        }
                        else if (elementType.IsEnum)
                        {
                            // Enum.Parse accepts a member name or a numeric string,
                            // case-sensitively; as above, Parameters[0] must exist.
                            object boxedValue = Enum.Parse(elementType, parameterSet.Parameters[0].Value);
                            entityType.GetMethod("Add").Invoke(entity, new[] { boxedValue });
                        }
                        else
                        {
                            // Element types need a public parameterless constructor, or
                            // Activator.CreateInstance throws.
                            var newCollectionMemberInstance = Activator.CreateInstance(elementType);
                            if (newCollectionMemberInstance == null)
                            {
                                throw new NullReferenceException($"Unable to create an instance of the child entity {elementType.ToString()}.");
                            }

                            // The new member is fully hydrated, including its own nested sets,
                            // before it is added to the collection.
                            HydrateParameterizedEntity(newCollectionMemberInstance, elementType, parameterSet);

                            entityType.GetMethod("Add").Invoke(entity, new[] { newCollectionMemberInstance });
                        }
                    }
                    else
                    {
                        // Unnamed sets on an entity that is not a collection are logged and
                        // skipped, not treated as an error.
                        Logger.LogDebug(LogCategory.Processor, new object[] { $"An unnamed ParameterSet which is not a collection was encountered {parameterSet.Id}" });
                    }
                }
                else
                {
                    // A named set is matched to a property of the same name; a missing property
                    // skips the set.
                    var property = entityType.GetProperty(parameterSet.Name);

                    if (property == null)
                    {
                        // Tried to hydrate a property that doesn't exist yet
                        continue;
                    }

                    // May only work when {entity} is for sure initialized.

                    var childEntity = property.GetValue(entity, null);

                    // An existing child object is reused; a null one is created and assigned back
                    // first, so hydration writes into the object the entity actually holds.
                    if (childEntity == null)
                    {
                        try
                        {
                            // Only reference types are created here; a null from a value-typed
                            // property (a Nullable with no value) throws, and the catch turns that
                            // into the same message.
                            if (!property.PropertyType.IsValueType)
                            {
                                childEntity = Activator.CreateInstance(property.PropertyType);
                                property.SetValue(entity, childEntity, null);
                            }
                            else
                            {
                                throw new NullReferenceException($"During hydration, null object returned for ParameterSet [{parameterSet.Name}] of entity {entity.ToString()}.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any creation failure is logged in full at debug level, then replaced
                            // by a NullReferenceException naming the set and entity.
                            Logger.LogDebug(LogCategory.Service, new object[] { "Error during hydration.", ex.ToString() });
                            throw new NullReferenceException($"During hydration, null object returned for ParameterSet [{parameterSet.Name}] of entity {entity.ToString()}.");
                        }
                    }

                    // This overload uses the child's runtime type, so properties of a subclass
                    // assigned to the property are found too.
                    HydrateParameterizedEntity(childEntity, parameterSet);
                }
            } //foreach
        }

        /// <summary>
        /// Builds a fresh configuration describing derivedType: header fields, licence flag and the
        /// full parameter tree.
        /// </summary>
        public static TConfig ExtractConfiguration<TConfig, TDerived>(Type derivedType)
            where TConfig : ConfigurationBase, new()
            where TDerived : ILicensable
        {
            // The attribute lookup includes inherited attributes; without one, name and
            // description fall back to resource defaults.
            var dAtt =
                derivedType.GetCustomAttributes(typeof (ConfigurationDefaultsAttribute), true)
                    .FirstOrDefault() as
                    ConfigurationDefaultsAttribute;

            // AssemblyFile and ClassName form the pair that InstantiateInstance later gives
            // ActivatorHelper to recreate the type.
            var retVal = new TConfig
            {
                Name = dAtt != null ? dAtt.DefaultName : Resources.Glossary.Config_DefaultName,
                AssemblyFile = derivedType.Assembly.ManifestModule.Name,
                ClassName = derivedType.FullName,
                Description = dAtt != null ? dAtt.DefaultDescription : Resources.Glossary.Config_DefaultDescription
            };

            try
            {
                // An instance is created only to read IsLicensed, so the type needs a
                // parameterless constructor and must cast to TDerived; on failure the error is
                // logged and IsLicensed keeps the value TConfig's constructor left.
                retVal.IsLicensed = ((TDerived)Activator.CreateInstance(derivedType)).IsLicensed;
            }
            catch (Exception ex)
            {
                Logger.LogError(LogCategory.Processor, ex);
            }

            ExtractParamterizedConfig(retVal, derivedType);

            return retVal;
        }

        /// <summary>
        /// Replaces parent's lists with new empty ones, so any earlier contents are discarded, then
        /// adds one Parameter or ParameterSet per eligible property.
        /// </summary>
        private static void ExtractParamterizedConfig(IParameterized parent, Type parentType)
        {
            parent.Parameters = new List<Parameter>();
            parent.ParameterSets = new List<ParameterSet>();

            // Covers public instance properties, inherited ones included.
            foreach (var parentProperty in parentType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Read-only properties are skipped because hydration could not set them.
                if (!parentProperty.CanWrite)
                {
                    continue;
                }

                var attribs = parentProperty.GetCustomAttributes(true);

                if (attribs.Any(x => x is ConfigurationIgnoreAttribute)) continue;

                var tooltipAtt = attribs.FirstOrDefault(x => x is TooltipAttribute) as TooltipAttribute;

                // All VisibleWhen attributes are gathered; ToVisibility turns an empty list into
                // null.
                var visibilityConditions = new List<VisibleWhenAttribute>();
                foreach (VisibleWhenAttribute visibilityCondition in attribs.Where(x => x is VisibleWhenAttribute).ToList())
                {
                    visibilityConditions.Add(visibilityCondition);
                }

                var type = parentProperty.PropertyType;

                if (ObjectExaminer.TypeIsA(type, BaseTypes.Primitive))
                {
                    // Nullable types are unwrapped, e.g. int? gives parameter type System.Int32
                    // with isNullable true, so the stored type is the underlying one.
                    var parameterType = parentProperty.PropertyType.IsGenericType ? parentProperty.PropertyType.GenericTypeArguments[0] : parentProperty.PropertyType;
                    var isNullable = parentProperty.PropertyType.FullName.StartsWith("System.Nullable");

                    // Encryption follows EncryptedStringAttribute, and the required flag follows
                    // RequiredAttribute before CreateParamterFromType applies its own defaults.
                    var subParam = CreateParamterFromType(parameterType, parentProperty.Name, attribs.Any(x => x is EncryptedStringAttribute), attribs.Any(x => x is RequiredAttribute), isNullable, tooltipAtt?.Value, visibilityConditions.ToVisibility());

                    //Is there a boundary defined by a Range attribute?
                    var rangeAtt = attribs.FirstOrDefault(x => x is RangeAttribute) as RangeAttribute;
                    // Bounds are stored as strings. MaxLength and MinLength are checked afterwards
                    // and overwrite them, e.g. [Range(1,10)] with [MaxLength(5)] gives Minimum "1"
                    // and Maximum "5".
                    if (rangeAtt != null)
                    {
                        subParam.Minimum = rangeAtt.Minimum.ToString();
                        subParam.Maximum = rangeAtt.Maximum.ToString();
                    }

                    // Is there a boundary defined by a string maximum?
                    var maxAtt = attribs.FirstOrDefault(x => x is MaxLengthAttribute) as MaxLengthAttribute;
                    if (maxAtt != null)
                    {
                        subParam.Maximum = maxAtt.Length.ToString();
                    }

                    // Is there a boundary defined by a string min?
                    var minAtt = attribs.FirstOrDefault(x => x is MinLengthAttribute) as MinLengthAttribute;
                    if (minAtt != null)
                    {
                        subParam.Minimum = minAtt.Length.ToString();
                    }

                    // Is there a default value specified
                    var defValAtt = (DefaultValueAttribute)attribs.FirstOrDefault(x => x is DefaultValueAttribute);
                    if (defValAtt != null)
                    {
                        subParam.Value = defValAtt.Value.ToString();
                    }

                    // Checked after DefaultValue, so it wins over it and each extraction yields a
                    // different GUID-based value.
                    if (attribs.FirstOrDefault(x => x is RandomStringDefaultValueAttribute) != null)
                    {
                        subParam.Value = Guid.NewGuid().ToNormalizedGuid();
                    }

                    parent.Parameters.Add(subParam);
                }
                else if (ObjectExaminer.TypeIsA(type, BaseTypes.Array | BaseTypes.Collection) && Type.GetTypeCode(type) != TypeCode.String)
                {
                    // A collection becomes a named set flagged IsCollection; its members go into
                    // ParameterSets as unnamed sets.
                    var subParamSet = new ParameterSet
                    {
                        Name = parentProperty.Name,
                        IsCollection = true,
                        Tooltip = tooltipAtt?.Value,
                        Visibility = visibilityConditions.ToVisibility()
                    };

                    var collAtt = attribs.FirstOrDefault(x => x is CollectionLengthAttribute) as CollectionLengthAttribute;
                    if (collAtt != null)
                    {
                        subParamSet.Minimum = collAtt.MinLength;
                        // A missing maximum is stored as 0.
                        subParamSet.Maximum = collAtt.MaxLength ?? 0;
                    }

                    subParamSet.ParameterSets = new List<ParameterSet>();

                    // Figure out the type of elements in the collection
                    var collectionElementType = type.IsArray ? type.GetElementType() : type.GenericTypeArguments[0];

                    // For an array of arrays such as int[][], the element type int[] becomes the
                    // class name System.Int32.
                    subParamSet.ClassName = type.IsArray ? collectionElementType.FullName.Replace("[]", string.Empty) : collectionElementType.FullName;

                    // If the collection is of a non-System type, record the original assembly
                    if (!subParamSet.ClassName.StartsWith("System."))
                    {
                        // Only non-System element types record an assembly file, so they can be
                        // loaded again when members are added later.
                        subParamSet.AssemblyFile = collectionElementType.Assembly.ManifestModule.Name;
                    }

                    // Minimum placeholder members are pre-created, e.g. a CollectionLength minimum
                    // of 2 adds two member sets.
                    for (int i = 0; i < subParamSet.Minimum; i++)
                    {
                        subParamSet.ParameterSets.Add(CreateParameterSetForCollectionMember(collectionElementType));
                    }

                    parent.ParameterSets.Add(subParamSet);
                }
                else
                {
                    // Child of object
                    var subParamSet = new ParameterSet { Name = parentProperty.Name, Tooltip = tooltipAtt?.Value, Visibility = visibilityConditions.ToVisibility() };
                    // The set is added before recursing; the recursion then fills its parameters
                    // and nested sets.
                    parent.ParameterSets.Add(subParamSet);
                    ExtractParamterizedConfig(subParamSet, type);

                    // If the dataset denotes that a listed data point is needed at minimum, set it as a child with no defined parameters, respecting the Range attribute
                    var rdpl = attribs.FirstOrDefault(x => x is RequiredDataPointListAttribute) as RequiredDataPointListAttribute;
                    // Seeds the named child collection with one member per listed name; the child
                    // must exist both as a property and as an extracted set, or extraction throws.
                    if (rdpl != null)
                    {
                        var childProp = type.GetProperties().FirstOrDefault(x => x.Name == rdpl.ChildProperty);
                        var childSet = subParamSet.ParameterSets.FirstOrDefault(x => x.Name == rdpl.ChildProperty);
                        if (childProp == null || childSet == null)
                        {
                            throw new ApplicationException($"The child property referenced by the RequiredDataPointListAttribute {rdpl.ChildProperty} was not found for type {type.Name}");
                        }

                        // The child property's type must be generic; its first type argument is
                        // the member type.
                        var childGenericType = childProp.PropertyType.GenericTypeArguments[0];

                        // Replaces any placeholder members the recursion pre-created, so only the
                        // listed names remain.
                        childSet.ParameterSets = new List<ParameterSet>();
                        childSet.Minimum = rdpl.MinLength;
                        childSet.Maximum = 0;

                        foreach (var name in rdpl.Names)
                        {
                            // Items are left unnamed, so hydration treats them as collection
                            // members; each one's parameter called Name gets the listed name as
                            // its value.
                            var item = new ParameterSet { Parameters = new List<Parameter>() };
                            ExtractParamterizedConfig(item, childGenericType);
                            var setName = item.Parameters.FirstOrDefault(x => x.Name == "Name");
                            if (setName != null)
                            {
                                setName.Value = name;
                            }
                            childSet.ParameterSets.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one unnamed member set. Value-like types get a single parameter called Value;
        /// other types get their own full parameter tree.
        /// </summary>
        public static ParameterSet CreateParameterSetForCollectionMember(Type typeOfList)
        {
            var newSet = new ParameterSet
            {
                Name = string.Empty,
                IsCollection = false
            };
            if (ObjectExaminer.IsValueType(typeOfList))
            {
                newSet.Parameters = new List<Parameter>
                {
                    CreateParamterFromType(typeOfList, "Value", false, false, typeOfList.Name.StartsWith("Nullable"))
                };
                newSet.ParameterSets = new List<ParameterSet>();
            }
            else
            {
                ExtractParamterizedConfig(newSet, typeOfList);
            }
            return newSet;
        }

        public static ParameterSet CreateParameterSetForCollectionMember(IBindingInformation bindable)
        {
            // Resolves the member type from a stored assembly file and class name, such as those
            // of a collection ParameterSet.
            return CreateParameterSetForCollectionMember(ActivatorHelper.ExtractTypeOfObject(bindable.AssemblyFile, bindable.ClassName));
        }

        /// <summary>
        /// Builds a parameter whose Type is the assembly-qualified type name. Enums are always
        /// required; otherwise RequiredAttribute decides, and then anything that is neither a
        /// string nor nullable is required too. For example int is required, int? is not, and
        /// string is required only with the attribute.
        /// </summary>
        private static Parameter CreateParamterFromType(Type type, string name, bool getsEncrypted, bool hasRequiredAttribute, bool isNullable, string tooltip = null, Visibility visibility = null)
        {
            var newParameter = new Parameter
            {
                GetsEncrypted = getsEncrypted,
                IsEncrypted = false,
                Tooltip = tooltip,
                Name = name,
                IsRequired = type.IsEnum || hasRequiredAttribute,
                Type = type.AssemblyQualifiedName,
                Visibility = visibility
            };

            if (!newParameter.IsRequired)
            {
                // A type of string is usually the exception to the default "a value is required" that the UI applies
                if (!newParameter.Type.StartsWith("System.String") && !isNullable)
                {
                    newParameter.IsRequired = true;
                }
            }

            // Activator.CreateInstance on an enum gives its zero value, so the seed is that value
            // as text, e.g. a member's name when one equals 0.
            if (newParameter.IsEnum && newParameter.IsRequired)
            {
                // If this is an enumeration, seed it with a default value the first member of the collection
                newParameter.Value = Activator.CreateInstance(type).ToString();
            }

            return newParameter;
        }

        #region Synchronization
        /// <summary>
        /// Copies the header fields, leaving Id and AssemblyFile as they are, then merges the
        /// parameter tree. This object's Id and runtime type name tag any children that are newly
        /// added.
        /// </summary>
        public void Synchronize<TConfig>(TConfig source)
           where TConfig : ConfigurationBase
        {
            IsLicensed = source.IsLicensed;
            Name = source.Name;
            Description = source.Description;
            ClassName = source.ClassName;
            SynchronizeInternal(this, source, Id, GetType().Name);
        }

        /// <summary>
        /// Merges by name at one level and recurses into named, non-collection sets. Missing
        /// entries are deleted, matching ones are updated in place so they keep their Id and parent
        /// links, and new ones are cloned in.
        /// </summary>
        private void SynchronizeInternal(IParameterized destination, IParameterized source, int parentId, string parentType)
        {
            #region Sync parameters
            // Remove destination parameters that don't exist in source parameters
            destination.Parameters.RemoveAll(x => source.Parameters.All(y => y.Name != x.Name));

            foreach (var sourceParam in source.Parameters)
            {
                var destinationParam = destination.Parameters.FirstOrDefault(x => x.Name == sourceParam.Name);
                if (destinationParam == null)
                {
                    // The clone carries no Id or parent ids, so SetParentId attaches it to the
                    // current parent.
                    var newParam = sourceParam.Clone();
                    SetParentId(newParam, parentId, parentType);
                    destination.Parameters.Add(newParam);
                }
                else
                {
                    // Only these fields are copied onto an existing parameter; its Id, parent ids
                    // and visibility stay as they were.
                    destinationParam.Name = sourceParam.Name;
                    destinationParam.Value = sourceParam.Value;
                    destinationParam.Tooltip = sourceParam.Tooltip;
                    destinationParam.IsRequired = sourceParam.IsRequired;
                    destinationParam.Type = sourceParam.Type;
                    destinationParam.Minimum = sourceParam.Minimum;
                    destinationParam.Maximum = sourceParam.Maximum;
                    destinationParam.IsEncrypted = sourceParam.IsEncrypted;
                    destinationParam.Vector = sourceParam.Vector;
                    destinationParam.GetsEncrypted = sourceParam.GetsEncrypted;
                }
            }
            #endregion Sync parameters

            #region Sync parameter sets
            // Remove destination parameters that don't exist in source parameters
            destination.ParameterSets?.RemoveAll(x => !string.IsNullOrEmpty(x.Name) && source.ParameterSets.All(y => y.Name != x.Name));

            // Unnamed source sets, that is collection members, are not merged at this level.
            foreach (var sourceParameterSet in source.ParameterSets.Where(x => !string.IsNullOrEmpty(x.Name)))
            {
                var destinationParameterSet = destination.ParameterSets.FirstOrDefault(x => x.Name == sourceParameterSet.Name);
                if (destinationParameterSet == null)
                {
                    var newParameterSet = sourceParameterSet.Clone();
                    SetParentId(newParameterSet, parentId, parentType);
                    destination.ParameterSets.Add(newParameterSet);
                }
                else
                {
                    destinationParameterSet.Name = sourceParameterSet.Name;
                    destinationParameterSet.Tooltip = sourceParameterSet.Tooltip;
                    destinationParameterSet.IsCollection = sourceParameterSet.IsCollection;
                    destinationParameterSet.AssemblyFile = sourceParameterSet.AssemblyFile;
                    destinationParameterSet.ClassName = sourceParameterSet.ClassName;
                    destinationParameterSet.Minimum = sourceParameterSet.Minimum;
                    destinationParameterSet.Maximum = sourceParameterSet.Maximum;

                    // For collections only the set's own fields are updated; their members are not
                    // merged.
                    if (sourceParameterSet.IsCollection)
                    {
                        Logger.LogInfo(LogCategory.Other, "Collection not deep cloned", destinationParameterSet);
                        continue;
                    }

                    // Recursion passes this set's Id and the ParameterSet type name, so anything
                    // added below it is parented to the set.
                    SynchronizeInternal(destinationParameterSet, sourceParameterSet, destinationParameterSet.Id, nameof(ParameterSet));
                }
            }

            #endregion Sync parameter sets
        }

        /// <summary>
        /// Matches parentType against class names and sets one foreign key; any other name sets
        /// none.
        /// </summary>
        private void SetParentId(IParentableConfigurationItem item, int parentId, string parentType)
        {
            switch (parentType)
            {
                case nameof(ParameterSet):
                    item.ParentParameterSetId = parentId;
                    break;

                case nameof(RestConfiguration):
                    item.ParentRestConfigurationId = parentId;
                    break;

                case nameof(ProcessConfiguration):
                    item.ParentProcessConfigurationId = parentId;
                    break;
            }
        }
        #endregion Synchronization


        public override string ToString()
        {
            // Runtime type name followed by the configuration's Name.
            return $"{GetType().Name} {Name}";
        }

        #endregion Methods
    }
}
