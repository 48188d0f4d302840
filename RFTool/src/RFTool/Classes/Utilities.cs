using Newtonsoft.Json;

namespace RFTool.Classes
{
    public static class Utilities
    {
        /// <summary>
        /// Deep copy through JSON, so types that are not [Serializable] can be cloned too.
        /// </summary>
        public static T Clone<T>(T source)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
