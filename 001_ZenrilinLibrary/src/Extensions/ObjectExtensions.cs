/*
 * Converts objects to and from bytes with BinaryFormatter and joins byte arrays end to end.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace Zenrilin.Library.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The binary form of a [Serializable] object (payloads sent through WinSocket, images).
        /// </summary>
        public static byte[] ConvertToArray(this object value)
        {
            // A null value gives an empty array rather than a serialized null.
            if (value == null)
                return new byte[0];
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        public static object ConvertToObject(this byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                // The caller casts the result to the type it expects.
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        public static byte[] Combine(params byte[][] arrays)
        {
            // Arrays are joined in argument order: {1, 2} and {3} give {1, 2, 3}, and no arguments
            // give an empty array.
            return arrays.SelectMany(o => o).ToArray();
        }
    }
}
