using Newtonsoft.Json.Linq;

namespace TSWData.Models
{
    public partial class ApiResponse
    {
        /// <summary>
        /// Gets the value of the first of the keys that the Values dictionary holds with a non-null value,
        /// converted to the specified type; default when none is present.
        /// </summary>
        public T GetSingleValue<T>(params string[] keys)
        {
            if (Values == null)
                return default;

            foreach (var key in keys)
            {
                if (Values.TryGetValue(key, out var raw) && raw != null)
                    return JToken.FromObject(raw).ToObject<T>();
            }
            return default;
        }
    }
}
