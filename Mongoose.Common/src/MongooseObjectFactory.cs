using System;
using System.Collections.Concurrent;

namespace Mongoose.Common
{
    /// <summary>
    /// The service locator of the framework. The host registers the implementations; a type that
    /// nobody registered resolves to its default (null), which callers check for.
    /// </summary>
    public class MongooseObjectFactory
    {
        private readonly ConcurrentDictionary<Type, Func<object>> _registrations = new ConcurrentDictionary<Type, Func<object>>();

        public static MongooseObjectFactory Current { get; } = new MongooseObjectFactory();

        /// <summary>
        /// Registers a factory; it is called on each resolution, so it decides whether instances
        /// are shared.
        /// </summary>
        public void Register<T>(Func<T> factory) => _registrations[typeof(T)] = () => factory();

        public void Register<T>(T instance) => Register(() => instance);

        public void Unregister<T>() => _registrations.TryRemove(typeof(T), out _);

        public T GetInstance<T>() => _registrations.TryGetValue(typeof(T), out var factory) ? (T)factory() : default(T);
    }
}
