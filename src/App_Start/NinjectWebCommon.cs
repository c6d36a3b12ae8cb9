/*
 * Wires Ninject into the ASP.NET pipeline. The assembly attribute runs Start before the
 * application starts. Start registers the per-request and Ninject HTTP modules and hands
 * CreateKernel to the bootstrapper. CreateKernel builds the kernel, and RegisterServices maps each
 * model interface to a concrete class, which controllers then receive through their constructors.
 */
using System;
using System.Web;

using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Ninject;
using Ninject.Web.Common;

[assembly: PreApplicationStartMethod(typeof(EAD_PROJECT_MVC.App_Start.NinjectWebCommon), "Start")]

namespace EAD_PROJECT_MVC.App_Start
{
    using EAD_PROJECT_MVC.Models;

    public static class NinjectWebCommon
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        public static void Start()
        {
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }

        public static void Stop()
        {
            bootstrapper.ShutDown();
        }

        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // Lets components that ask for a Func<IKernel> reach the kernel through a
                // Bootstrapper's Kernel property.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // A kernel that failed during setup is disposed before the same exception is
                // rethrown.
                kernel.Dispose();
                throw;
            }
        }

        private static void RegisterServices(IKernel kernel)
        {
            // Bindings with no scope are transient in Ninject, so each controller gets a fresh
            // CAccount or CAdmin, each with its own DBE context.
            kernel.Bind<IAccount>().To<CAccount>();
            kernel.Bind<IAdmin>().To<CAdmin>();
            kernel.Bind<IProduct>().To<CProduct>();
            kernel.Bind<IUserActions>().To<UserRepository>();
            kernel.Bind<IOrderActions>().To<OrderRepository>();
            kernel.Bind<IPetActions>().To<PetRepository>();
            kernel.Bind<ISearchActions>().To<SearchRepository>();
        }        
    }
}
