/*
 * Holds one shared static base address string for REST calls.
 */
namespace FixativeFront
{
    class Constants
    {
        public Constants()
        {
        }
        /// <summary>
        /// Not readonly, so any code can reassign it.
        /// </summary>
        public static string RestUrl = "https://service-host.example/api/Fixative/";
    }
}
