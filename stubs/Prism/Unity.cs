// Stand-in for Microsoft.Practices.Unity and Microsoft.Practices.ServiceLocation, which the registry doesn't serve:
// the container hands every call on to the served Unity package.
using System;
using Unity;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// Three generic members here; the real IUnityContainer declares Type-based, named registration
    /// and resolution and child containers.
    /// </summary>
    public interface IUnityContainer
    {
        IUnityContainer RegisterType<TFrom, TTo>() where TTo : TFrom;
        IUnityContainer RegisterInstance<T>(T instance);
        T Resolve<T>();
    }

    public class UnityContainer : IUnityContainer
    {
        private readonly global::Unity.UnityContainer container = new global::Unity.UnityContainer();

        public UnityContainer()
        {
            container.RegisterInstance<IUnityContainer>(this);
        }

        public IUnityContainer RegisterType<TFrom, TTo>() where TTo : TFrom
        {
            container.RegisterType<TFrom, TTo>();
            return this;
        }

        public IUnityContainer RegisterInstance<T>(T instance)
        {
            container.RegisterInstance<T>(instance);
            return this;
        }

        public T Resolve<T>()
        {
            return container.Resolve<T>();
        }
    }

    public class UnityServiceLocator : Microsoft.Practices.ServiceLocation.IServiceLocator
    {
        private readonly IUnityContainer container;

        public UnityServiceLocator(IUnityContainer container)
        {
            this.container = container;
        }

        public T GetInstance<T>()
        {
            return container.Resolve<T>();
        }
    }
}

namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>
    /// Only GetInstance&lt;T&gt; here; the real IServiceLocator extends IServiceProvider.
    /// </summary>
    public interface IServiceLocator
    {
        T GetInstance<T>();
    }

    public static class ServiceLocator
    {
        private static Func<IServiceLocator> provider;

        public static IServiceLocator Current { get { return provider(); } }

        public static void SetLocatorProvider(Func<IServiceLocator> newProvider)
        {
            provider = newProvider;
        }
    }
}
