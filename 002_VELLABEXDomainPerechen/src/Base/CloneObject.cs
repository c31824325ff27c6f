/*
 * Deep-copies an object by serializing it with BinaryFormatter into a memory stream and reading it
 * back; every object in the graph must be [Serializable].
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace VELLABEX.Domain.Base
{
    /// <summary>
    /// Deep copy of a [Serializable] object graph.
    /// </summary>
    public static class CloneObject
    {
        public static T Clone<T>(T source)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                // Rewinds the stream, since Deserialize would otherwise start reading at its end.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
