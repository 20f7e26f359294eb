using System;
using PririRa.Exceptions;
using PririRa.Utils.Properties;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PririRa.Utils
{
    /// <summary>
    /// This class provides generic library functions
    /// </summary>
    /// <typeparam name="ObjectType"></typeparam>
    public class ObjectCloner<ObjectType>
    {
        /// <summary>
        /// One BinaryFormatter is shared per closed ObjectType.
        /// </summary>
        static ObjectCloner()
        {
            formatter = new BinaryFormatter();
        }
        private static BinaryFormatter formatter;
        /// <summary>
        /// The stream field is static; CreateDeepCopy uses its own local stream for each call,
        /// so concurrent calls do not share a stream.
        /// </summary>
        private static Stream stream;

        /// <summary>
        /// This method creates a deep copy of the provided reference type
        /// </summary>
        /// <param name="objectToCopy">the reference type, which needs to have the serializable attribute</param>
        /// <returns>a deep copy of the the reference type</returns>

        public static ObjectType CreateDeepCopy( ObjectType objectToCopy )
        {
            // A deep copy is made by a binary round trip. Every object in the graph must be
            // [Serializable], or Serialize throws.
            try
            {
                Stream stream = new MemoryStream();
                formatter.Serialize( stream, objectToCopy );
                // The stream must be rewound before Deserialize, which otherwise reads from the
                // end and fails.
                stream.Position = 0;
                ObjectType result = (ObjectType) formatter.Deserialize( stream );
                stream.Close();
                return result;
            }
            catch ( Exception e )
            {
                // Any failure is wrapped together with the runtime type name. If objectToCopy is
                // null, this line itself throws a NullReferenceException.
                throw new PyroSmartException( ExceptionMessages.CouldNotCopyObject + objectToCopy.GetType().ToString() + IntegrityGuard2.StringTable.Get( 4088 ) + e.Message );
            }
        }
    }
}
