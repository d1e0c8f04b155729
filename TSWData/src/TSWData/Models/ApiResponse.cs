using Newtonsoft.Json;
using System.Collections.Generic;

namespace TSWData.Models
{
    public partial class ApiResponse
    {
        public string Result { get; set; }
        public Dictionary<string, object> Values { get; set; }
        
        /// <summary>
        /// Checks if the request was successful based on the Result property
        /// </summary>
        public bool IsSuccess => Result == "Success";

        /// <summary>
        /// Converts the Values dictionary to a JSON string and then deserializes it to the specified type
        /// </summary>
        /// <typeparam name="T">The type to convert the values to</typeparam>
        /// <returns>The converted object or null if the request wasn't successful</returns>
        public T GetValuesAs<T>() where T : class
        {
            // A failed request never reaches deserialization, so callers must handle null.
            if (!IsSuccess)
                return null;

            // Values is round-tripped through JSON text so nested objects, held as loose JSON
            // tokens, bind to T's typed properties; the result is null when the request failed.
            string jsonString = JsonConvert.SerializeObject(Values);
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        /// <summary>
        /// Gets a single value from the Values dictionary by key and converts it to the specified type
        /// </summary>
        /// <typeparam name="T">The type to convert the value to</typeparam>
        /// <param name="key">The key to look up in the Values dictionary</param>
        /// <returns>The converted value</returns>
        public T GetSingleValue<T>(string key = "result")
        {
            // Wraps the key in a one-element array and forwards to the overload that takes an
            // array of keys.
            return GetSingleValue<T>(new string[] { key });
        }
    }
}
