using System;

namespace DarkNote.Storage
{
    /// <summary>
    /// Base interface for all storage providers.
    /// </summary>
    public interface IStorageProvider
    {
        /// <summary>
        /// Gets the error objects from the latest performed operation.
        /// </summary>
        /// <value>The error.</value>
        Exception Error { get; }

        /// <summary>
        /// Saves the data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>true, if successfull.</returns>
        bool SaveData<T>(T data) where T : class, IStorageSerializable, new();

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="deserializedData">The data.</param>
        /// <returns>true, if successfull.</returns>
        bool LoadData<T>(T deserializedData) where T : class, IStorageSerializable, new();
    }
}
