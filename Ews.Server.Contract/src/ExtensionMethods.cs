using Ews.Common;

namespace Ews.Server.Contract
{
    /// <summary>
    /// Extension methods used by the server message types.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Only replies to version 1.2 requests carry the version attribute, as the client only sends it for 1.2.
        /// </summary>
        public static bool IncludeVersionInResponse(this IInnerResponse response)
        {
            return response.version == "1.2";
        }
    }
}
