/*
 * Exposes one compile-time string constant through an otherwise empty struct.
 */
namespace TypeAndVersion
{
    public struct Declarations
    {
        /// <summary>
        /// As a const, its value is copied into code that reads it.
        /// </summary>
        public const string SchemaVersion = "TypeAndVersion";
    }
}
