/*
 * Static factory for repositories that is never instantiated, because its only constructor is
 * private. CreateRepository returns an AdaptersScanningRepository only when that type implements
 * IRepository<T>, and null for any other T. The other two methods build a repository type chosen
 * by the caller, with or without constructor arguments.
 */
using SydeVel.MetaModel;
using System;
using System.Data.OleDb;
using SydeVel.DataAccess;

namespace SydeVel.MetadataRepository
{
    public sealed class Context
    {
        private Context()
        {
        }

        public static IRepository<T> CreateRepository<T>()
        {
            IRepository<T> result = null;
            if (typeof(IRepository<T>).IsAssignableFrom(typeof(AdaptersScanningRepository)))
                result = new AdaptersScanningRepository() as IRepository<T>;
            return result;
        }

        public static TRepository GetRepositoryInstance<T, TRepository>() where TRepository : IRepository<T>, new()
        {
            return new TRepository();
        }
        public static TRepository GetRepositoryInstance<T, TRepository>(params object[] args) where TRepository : IRepository<T>
        {
            return (TRepository)Activator.CreateInstance(typeof(TRepository), args);
        }
        
    }
}
