using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace alleBex.Core.Revit.LorbenixApi
{
    /// <summary>
    /// The services the add-in holds: one instance of each concrete class of the add-in that has a
    /// public parameterless constructor, found when a kind of service is first asked for.
    /// </summary>
    internal sealed class ServiceRegistry
    {
        private readonly Dictionary<Type, object[]> services = new Dictionary<Type, object[]>();

        internal static ServiceRegistry Current { get; } = new ServiceRegistry();

        /// <summary>
        /// Every service of the given kind (a class or an interface), in the order the add-in
        /// declares their classes. The instances are made once and given again on later calls.
        /// </summary>
        internal IEnumerable<T> GetServices<T>() where T : class
        {
            object[] found;
            lock (services)
            {
                if (!services.TryGetValue(typeof(T), out found))
                {
                    found = FindTypes(typeof(T)).Select(Activator.CreateInstance).ToArray();
                    services[typeof(T)] = found;
                }
            }
            return found.Cast<T>();
        }

        private static IEnumerable<Type> FindTypes(Type serviceType)
        {
            Type[] types;
            try
            {
                types = typeof(ServiceRegistry).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                // Classes that cannot be loaded are left out; the others still serve.
                types = exception.Types.Where(type => type != null).ToArray();
            }
            return types.Where(type => type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters
                                       && serviceType.IsAssignableFrom(type)
                                       && type.GetConstructor(Type.EmptyTypes) != null);
        }
    }
}
