using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Mongoose.Common.Data.Licensing;

namespace Mongoose.Common
{
    /// <summary>An object created from a stored configuration.</summary>
    public interface IDerivedFromConfiguration
    {
        string Name { get; set; }
        int ConfigurationId { get; set; }
    }

    /// <summary>A processor as the configuration and the host see it.</summary>
    public interface IProcessor : IDerivedFromConfiguration, ILicensable, IValidatableObject, IDisposable
    {
        List<Prompt> OnValidateInstanceCompleted(List<Prompt> prompts);
    }

    /// <summary>A REST provider configured like a processor.</summary>
    public interface IRestProvider : IDerivedFromConfiguration, ILicensable
    {
    }

    /// <summary>Brokers actions between processors; the framework only resolves it.</summary>
    public interface IActionBroker
    {
    }

    /// <summary>A host of an EWS server.</summary>
    public interface IMongooseServiceHost
    {
        int ServerId { get; }
        string ServerAddress { get; }
    }

    /// <summary>How a processor run was started.</summary>
    public enum ProcessorExecutionMode
    {
        Normal
    }

    /// <summary>A processor that runs until it is cancelled.</summary>
    public interface ILongRunningProcess
    {
    }

    /// <summary>A processor that must run on a single-threaded apartment thread.</summary>
    public interface IStaThreadedProcessor
    {
    }

    public interface IDataPoint
    {
        string Id { get; set; }
        string Name { get; set; }
    }

    public interface IDataPointValue : IDataPoint
    {
        string Value { get; set; }
        DataPointValueType ValueType { get; set; }
    }

    /// <summary>The type of a data point value; the names follow the EWS value types.</summary>
    public enum DataPointValueType
    {
        Unknown,
        Boolean,
        DateTime,
        Double,
        Integer,
        Long,
        String,
        TimeSpan
    }
}

namespace Mongoose.Common.Data
{
    /// <summary>An entity with a key.</summary>
    public abstract class EntityBase<TKey>
    {
        [Key]
        public TKey Id { get; set; }
    }

    /// <summary>An entity with one property that the data layer stores encrypted.</summary>
    public interface IEncryptable
    {
        bool IsEncrypted { get; set; }
        bool GetsEncrypted { get; set; }
        string Vector { get; set; }
        System.Reflection.PropertyInfo EncryptedPropery { get; }
    }

    /// <summary>Names the class and assembly file an object is created from.</summary>
    public interface IBindingInformation
    {
        string AssemblyFile { get; set; }
        string ClassName { get; set; }
    }

    /// <summary>A store of entities of one type.</summary>
    public interface IDataSource<T> : IDisposable where T : class
    {
        System.Linq.IQueryable<T> Items { get; }
        void Add(T item);
        void Delete(T item);
        void Delete(IEnumerable<T> items);
        void Save();
        void RevertChanges(T item);
    }

    /// <summary>Key/value data a processor keeps between runs.</summary>
    public interface IProcessorValueDataSource : IDisposable
    {
    }

    public interface IProcessorValueHelper
    {
        IProcessorValueDataSource ProcessorValueSource { get; set; }
    }
}

namespace Mongoose.Common.Data.Licensing
{
    /// <summary>Something that may need a licence to run.</summary>
    public interface ILicensable
    {
        Type GetType();
        bool IsLicensed { get; }
        IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license);
    }

    /// <summary>The licence of one extension, with its custom features.</summary>
    [Serializable]
    public class ExtensionLicense
    {
        public Dictionary<string, string> Features { get; } = new Dictionary<string, string>();
    }

    /// <summary>Loads licences from the licence store.</summary>
    public interface ILicenseEnforcer
    {
        ExtensionLicense LoadLicense(Type extensionType);
    }
}
