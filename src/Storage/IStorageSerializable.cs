namespace DarkNote.Storage
{
    /// <summary>
    /// Base interface for all objects that a storage provider can save and load.
    /// </summary>
    public interface IStorageSerializable
    {
    }
}
