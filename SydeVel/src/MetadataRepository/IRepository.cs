namespace SydeVel.MetadataRepository
{
    /// <summary>
    /// Marks a repository class by the type it stores; Context creates repositories through it.
    /// </summary>
    public interface IRepository<T>
    {
    }
}
