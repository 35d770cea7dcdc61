#region

using System;
using System.IO;
using System.IO.IsolatedStorage;

#endregion

namespace DarkNote.Storage
{
    /// <summary>
    /// Stores an IJsonStorageSerializable object as a JSON text file in isolated storage under
    /// StorageName/FileName; both have to be set before any call.
    /// </summary>
    public class JsonStorageProvider: IStorageProvider
    {

        public string StorageName { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Gets the errors from the latest opertaion.
        /// </summary>
        /// <value>The error.</value>
        public Exception Error { get; private set; }

        /// <summary>
        /// Returns false on failure and never throws; the exception, if there was one, is kept in
        /// Error.
        /// </summary>
        public bool SaveData<T>(T data) where T : class, IStorageSerializable, new()
        {
            // Reset last error
            Error = null;

            // Check if T implements the interface IJsonStorageSerializable.
            if (typeof(T).GetInterface(typeof(IJsonStorageSerializable).Name, false) == null)
            {
                // It does not and thus no json serialization is possible.
                return false;
            }

            // Cast data to IJsonStorageSerializable.
            var storageSerializableData = (IJsonStorageSerializable)data;

            // Everything from opening storage to writing sits inside this try, so any IO or
            // serialization fault becomes a false return.
            try
            {

                // Open the users isolated storage space.
                using (var isolatedStorageFile = IsolatedStorageFile.GetUserStoreForApplication()) 
                {
                    // If necessary create directory that is used for data storage.
                    if (!isolatedStorageFile.DirectoryExists(StorageName)) 
                        isolatedStorageFile.CreateDirectory(StorageName);

                    // Compose file path.
                    var file = Path.Combine(StorageName, FileName);

                    // Create or open (if existing, it is overwritten) file for writing.
                    using (var fileStreamOutput = new IsolatedStorageFileStream(file, FileMode.Create, isolatedStorageFile)) 
                    {
                        // Serialize the data using IJsonStorageSerializable API.
                        var serializedData = storageSerializableData.Serialize();

                        // Create stream writer for given FileStream.
                        var fileStreamWriter = new StreamWriter(fileStreamOutput);

                        // Write serialized data as string into file.
                        fileStreamWriter.Write(serializedData);

                        // Flush written data into file.
                        fileStreamWriter.Flush();

                        // Close stream writer for file.
                        fileStreamWriter.Close();
                    }
                }

                // FileMode.Create truncates the file first, so a failure during the write can
                // leave a partial or empty file.
                return true;
            }
            catch (Exception e)
            {
                Error = e;
                return false;
            }
        }

        /// <summary>
        /// Hands the file contents to the given instance's Deserialize. When the file is missing
        /// the result is false and Error stays null, so a first start looks the same as a failure
        /// apart from Error.
        /// </summary>
        public bool LoadData<T>(T deserializedData) where T : class, IStorageSerializable, new()
        {
            // Reset last error
            Error = null;

            // Check if T implements the interface IJsonStorageSerializable.
            if (typeof(T).GetInterface(typeof(IJsonStorageSerializable).Name, false) == null) 
            {
                // It does not and thus no json serialization is possible.
                return false;
            }

            try 
            {
                // Open the users isolated storage space.
                using (var isolatedStorageFile = IsolatedStorageFile.GetUserStoreForApplication()) 
                {
                    // Compose given file path.
                    var file = Path.Combine(StorageName, FileName);

                    // Check if file exists.
                    if (isolatedStorageFile.FileExists(file)) 
                    {
                        // Open existing file for reading.
                        using (IsolatedStorageFileStream fileStreamInput = new IsolatedStorageFileStream(file, FileMode.Open, isolatedStorageFile)) 
                        {
                            // Create new stream reader based on opened file.
                            var fileStreamReader = new StreamReader(fileStreamInput);

                            // Read serialized data as string.
                            var serializedData = fileStreamReader.ReadToEnd();

                            // Close stream reader for file.
                            fileStreamReader.Close();

                            // Check if the given instance that will get the serialized data isn't null.
                            if (deserializedData == null) 
                            {
                                // Create new instance.
                                deserializedData = new T();
                            }

                            // Finally cast deserializedData to IJsonStorageSerializable and call it's deserialization method.
                            ((IJsonStorageSerializable)deserializedData).Deserialize(serializedData);

                            // True means Deserialize returned normally; if it throws, the catch
                            // below stores the error and returns false.
                            return true;
                        }
                    }

                    // File could not be found.
                    return false;
                }
            }
            catch (Exception e) 
            {
                Error = e;
                return false;
            }
        }

        /// <summary>
        /// Size of the stored file in bytes, or -1 when the type does not qualify, the file is
        /// missing, or an error occurs; the argument is used only for its type.
        /// </summary>
        public long StorageSize<T>(T deserializedData) where T : class, IStorageSerializable, new()
        {
            // Reset last error
            Error = null;

            // Check if T implements the interface IJsonStorageSerializable.
            if (typeof(T).GetInterface(typeof(IJsonStorageSerializable).Name, false) == null) 
                return -1;

            try 
            {
                // Stays -1 unless the file exists.
                long size = -1;

                // Open the users isolated storage space.
                using (var isolatedStorageFile = IsolatedStorageFile.GetUserStoreForApplication()) 
                {
                    // Compose given file path.
                    var file = Path.Combine(StorageName, FileName);

                    // Check if file exists.
                    if (isolatedStorageFile.FileExists(file))
                    {
                        // Open existing file for reading.
                        using (var fileStreamInput = new IsolatedStorageFileStream(file, FileMode.Open, isolatedStorageFile)) 
                        {
                            // Create new stream reader based on opened file.
                            var fileStreamReader = new StreamReader(fileStreamInput);

                            // Read size of file store
                            size = fileStreamReader.BaseStream.Length;

                            // Close stream reader for file.
                            fileStreamReader.Close();

                            return size;
                        }
                    }

                    // File could not be found.
                    return size;
                }
            }
            catch (Exception e) 
            {
                Error = e;
                return -1;
            }
        }
    }

    /// <summary>
    /// Objects that turn themselves into a JSON string and read themselves back from one.
    /// </summary>
    public interface IJsonStorageSerializable : IStorageSerializable
    {
        string Serialize();
        void Deserialize(string serializedData);
    }

}
