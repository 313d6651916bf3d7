// Stand-in for MvvmCross (IoC): a small working container that registers singletons, lazy singletons
// and types, and constructs classes through their constructors, resolving the parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        public static IMvxIoCProvider IoCProvider { get; set; } = new MvxIoCProvider();
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
        void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class;
        void RegisterSingleton(Type tInterface, Func<object> theConstructor);
        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;
        void RegisterType(Type tFrom, Type tTo);
        bool CanResolve(Type type);
        T Resolve<T>() where T : class;
        object Resolve(Type type);
        T IoCConstruct<T>() where T : class;
        object IoCConstruct(Type type);
    }

    public class MvxIoCProvider : IMvxIoCProvider
    {
        readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();
        readonly Dictionary<Type, Type> _openTypes = new Dictionary<Type, Type>();

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
        {
            lock (_resolvers)
                _resolvers[typeof(TInterface)] = () => theObject;
        }

        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class
        {
            RegisterSingleton(typeof(TInterface), theConstructor);
        }

        public void RegisterSingleton(Type tInterface, Func<object> theConstructor)
        {
            var instance = new Lazy<object>(theConstructor);
            lock (_resolvers)
                _resolvers[tInterface] = () => instance.Value;
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            RegisterSingleton<TInterface>(() => IoCConstruct<TType>());
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
        {
            RegisterType(typeof(TFrom), typeof(TTo));
        }

        public void RegisterType(Type tFrom, Type tTo)
        {
            lock (_resolvers)
            {
                if (tFrom.IsGenericTypeDefinition)
                    _openTypes[tFrom] = tTo;
                else
                    _resolvers[tFrom] = () => IoCConstruct(tTo);
            }
        }

        public bool CanResolve(Type type)
        {
            lock (_resolvers)
                return _resolvers.ContainsKey(type) || (type.IsGenericType && _openTypes.ContainsKey(type.GetGenericTypeDefinition()));
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> resolver;
            Type openType = null;
            lock (_resolvers)
            {
                if (!_resolvers.TryGetValue(type, out resolver) && type.IsGenericType)
                    _openTypes.TryGetValue(type.GetGenericTypeDefinition(), out openType);
            }
            if (resolver != null)
                return resolver();
            if (openType != null)
                return IoCConstruct(openType.MakeGenericType(type.GetGenericArguments()));
            // This stub throws InvalidOperationException for an unregistered type, where MvvmCross
            // throws its own MvxIoCResolveException.
            throw new InvalidOperationException("Nothing is registered for " + type.FullName);
        }

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors()
                .OrderByDescending(x => x.GetParameters().Length)
                .FirstOrDefault(x => x.GetParameters().All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
                ?? throw new InvalidOperationException("No constructor of " + type.FullName + " can be resolved");
            var arguments = constructor.GetParameters().Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue).ToArray();
            return constructor.Invoke(arguments);
        }
    }

    public class MvxPropertyInjector
    {
    }

    /// <summary>The types of an assembly, picked by name and registered by their interfaces (as MvvmCross's CreatableTypes does).</summary>
    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly) =>
            assembly.GetTypes().Where(x => x.IsClass && !x.IsAbstract && !x.IsGenericTypeDefinition && x.GetConstructors().Any());

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith) => types.Where(x => x.Name.EndsWith(endingWith));

        public static IEnumerable<KeyValuePair<Type, Type>> AsInterfaces(this IEnumerable<Type> types) =>
            types.SelectMany(type => type.GetInterfaces().Where(x => !x.IsGenericType || !x.ContainsGenericParameters).Select(x => new KeyValuePair<Type, Type>(x, type)));

        public static void RegisterAsLazySingleton(this IEnumerable<KeyValuePair<Type, Type>> pairs)
        {
            foreach (var group in pairs.GroupBy(x => x.Value))
            {
                var instance = new Lazy<object>(() => Mvx.IoCProvider.IoCConstruct(group.Key));
                foreach (var pair in group)
                    Mvx.IoCProvider.RegisterSingleton(pair.Key, () => instance.Value);
            }
        }
    }
}
