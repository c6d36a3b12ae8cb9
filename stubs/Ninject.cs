// Stand-in for Ninject and Ninject.Web.Common, which no registry serves: only the members that
// App_Start/NinjectWebCommon.cs calls. The kernel builds a class through its constructor, resolving
// each parameter from the bindings, and Bootstrapper hands MVC to the kernel; the modules do nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        BindingTo<T> Bind<T>();
        object Get(Type type);
    }

    public class BindingTo<T>
    {
        private readonly StandardKernel kernel;
        internal BindingTo(StandardKernel kernel)
        {
            this.kernel = kernel;
        }
        public void To<TImpl>() where TImpl : T
        {
            kernel.bindings[typeof(T)] = () => kernel.Get(typeof(TImpl));
        }
        public void ToMethod(Func<IKernel, T> method)
        {
            kernel.bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        internal readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public BindingTo<T> Bind<T>()
        {
            return new BindingTo<T>(this);
        }

        /// <summary>
        /// The bound object, else a new instance of a concrete class, else null.
        /// </summary>
        public object Get(Type type)
        {
            Func<object> make;
            if (bindings.TryGetValue(type, out make))
            {
                return make();
            }
            if (!type.IsClass || type.IsAbstract || type.IsArray || type == typeof(string) || type.ContainsGenericParameters)
            {
                // An interface, abstract class or other type that cannot be built gives null in
                // this stub, while Ninject throws an ActivationException when it cannot resolve a
                // type.
                return null;
            }
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (constructor == null)
            {
                return null;
            }
            return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(kernel.Get, type =>
            {
                var service = kernel.Get(type);
                return service == null ? Enumerable.Empty<object>() : new[] { service };
            });
        }

        public void ShutDown()
        {
            if (kernel != null)
            {
                kernel.Dispose();
                kernel = null;
            }
        }
    }

    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    /// <summary>
    /// Does nothing in this stub, while Ninject's module disposes request-scoped objects when each
    /// request ends.
    /// </summary>
    public class OnePerRequestHttpModule : NinjectHttpModule { }

    public class HttpApplicationInitializationHttpModule : NinjectHttpModule { }
}
