using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace VELLABEX.Domain.Protobuf
{
    /// <summary>
    /// Reads one table of a data archive: each table is a file "temp/&lt;class name&gt;.bin" holding the
    /// serialized list of its rows, where ZipBuddy unpacks the archive.
    /// </summary>
    public static class ProtobufHelper
    {
        /// <summary>
        /// deleteFile removes the file once read; the program passes false and removes the temp
        /// folder itself.
        /// </summary>
        public static List<T> ReadDataFromFile<T>(bool deleteFile)
        {
            string fileName = Path.Combine("temp", typeof(T).Name + ".bin");
            List<T> data;
            using (FileStream stream = File.OpenRead(fileName))
            {
                data = Serializer.Deserialize<List<T>>(stream);
            }
            if (deleteFile)
                File.Delete(fileName);
            return data;
        }
    }
}
