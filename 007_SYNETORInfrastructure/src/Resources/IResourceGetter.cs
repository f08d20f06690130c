namespace SYNETOR.Infrastructure.Resources
{
    /// <summary>
    /// Gets a resource object by its name.
    /// </summary>
    public interface IResourceGetter
    {
        object GetObject(string name);
    }
}
