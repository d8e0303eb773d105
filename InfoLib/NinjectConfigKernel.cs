/*
 * Builds one shared Ninject kernel from the storage configuration module.
 */
using InfoLib.ConfigStorage;
using Ninject;

namespace InfoLib
{
    public static class NinjectConfigKernel
    {
        public static readonly IKernel Kernel = new StandardKernel(new StorageConfigModule());
    }
}
