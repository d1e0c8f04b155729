/*
 * Maps the ten ${...} placeholder tokens to and from the ParameterType enum and substitutes a
 * value for them in text. GetParameter and GetParameterType are inverses for every member except
 * Invalid. ReplaceParameters relies on GetParameterType to decide which tokens in a text are
 * known.
 */
using System;

namespace GarnoLor
{
    public enum ParameterType
    {
        CurrentDestination,
        CurrentDestinationDepart,
        NextDestination,
        NextDestinationArrival,
        FinalDestination,
        FinalDestinationArrival,
        ServiceName,
        Delay,
        Platform,
        Gong,
        /// <summary>
        /// Invalid is the result for any string that matches no token and has no token of its own.
        /// </summary>
        Invalid
    }
    public static class ParameterHelper
    {
        public static readonly string PARAM_NEXTDESTINATION = "${NEXTDESTINATION}";
        public static readonly string PARAM_FINALDESTINATION = "${FINALDESTINATION}";
        public static readonly string PARAM_SERVICENAME = "${SERVICE}";
        public static readonly string PARAM_CURRENTDESTINATION = "${CURRENT}";
        public static readonly string PARAM_CURRENTDESTINATIONDEPART = "${CURRENTDEPART}";
        public static readonly string PARAM_NEXTDESTINATIONARRIVAL = "${NEXTARRIVAL}";
        public static readonly string PARAM_FINALDESTINATIONARRIVAL = "${FINALARRIVAL}";
        public static readonly string PARAM_DELAY = "${DELAY}";
        public static readonly string PARAM_PLATFORM = "${PLATFORM}";
        public static readonly string PARAM_GONG = "${GONG}";

        /// <summary>
        /// Invalid, or any value outside the listed members, falls to default and yields an empty
        /// string.
        /// </summary>
        public static string GetParameter(ParameterType parameterType)
        {
            var response = string.Empty;
            switch(parameterType)
            {
                case ParameterType.CurrentDestination:
                    response = PARAM_CURRENTDESTINATION;
                    break;
                case ParameterType.CurrentDestinationDepart:
                    response = PARAM_CURRENTDESTINATIONDEPART;
                    break;
                case ParameterType.NextDestination:
                    response = PARAM_NEXTDESTINATION;
                    break;
                case ParameterType.NextDestinationArrival:
                    response = PARAM_NEXTDESTINATIONARRIVAL;
                    break;
                case ParameterType.FinalDestination:
                    response = PARAM_FINALDESTINATION;
                    break;
                case ParameterType.FinalDestinationArrival:
                    response = PARAM_FINALDESTINATIONARRIVAL;
                    break;
                case ParameterType.ServiceName:
                    response = PARAM_SERVICENAME;
                    break;
                case ParameterType.Delay:
                    response = PARAM_DELAY;
                    break;
                case ParameterType.Platform:
                    response = PARAM_PLATFORM;
                    break;
                case ParameterType.Gong:
                    response = PARAM_GONG;
                    break;
                default:
                    break;
            }

            return response;
        }
        /// <summary>
        /// Matching is case-insensitive on the input only, since the constants are already upper
        /// case, so '${platform}' gives Platform. The '$' and braces must be present, and a null
        /// parameter throws on ToUpper.
        /// </summary>
        public static ParameterType GetParameterType(string parameter)
        {
            var response = ParameterType.Invalid;
            if (parameter.ToUpper() == PARAM_NEXTDESTINATION)
            {
                response = ParameterType.NextDestination;
            }
            else if (parameter.ToUpper() == PARAM_FINALDESTINATION)
            {
                response = ParameterType.FinalDestination;
            }
            else if (parameter.ToUpper() == PARAM_SERVICENAME)
            {
                response = ParameterType.ServiceName;
            }
            else if (parameter.ToUpper() == PARAM_CURRENTDESTINATION)
            {
                response = ParameterType.CurrentDestination;
            }
            else if (parameter.ToUpper() == PARAM_CURRENTDESTINATIONDEPART)
            {
                response = ParameterType.CurrentDestinationDepart;
            }
            else if (parameter.ToUpper() == PARAM_NEXTDESTINATIONARRIVAL)
            {
                response = ParameterType.NextDestinationArrival;
            }
            else if (parameter.ToUpper() == PARAM_FINALDESTINATIONARRIVAL)
            {
                response = ParameterType.FinalDestinationArrival;
            }
            else if (parameter.ToUpper() == PARAM_DELAY)
            {
                response = ParameterType.Delay;
            }
            else if (parameter.ToUpper() == PARAM_PLATFORM)
            {
                response = ParameterType.Platform;
            }
            else if (parameter.ToUpper() == PARAM_GONG)
            {
                response = ParameterType.Gong;
            }
            return response;
        }
        /// <summary>
        /// Replaces every "${...}" token that GetParameterType knows with the given value; other
        /// text, unknown tokens included, stays as it is.
        /// </summary>
        public static string ReplaceParameters(string text, string value)
        {
            // Null or empty text is returned as is, which also keeps Split from being called on
            // null.
            if (string.IsNullOrEmpty(text)) return text;
            var result = text;
            // Split removes each '$', so a token such as '${DELAY}' shows up as an item starting
            // with '{DELAY}' plus whatever text follows it up to the next '$'.
            foreach (string item in text.Split('$'))
            {
                if (item.StartsWith("{") && item.IndexOf("}") > -1)
                {
                    // Cutting at the first '}' drops the trailing text, and the '$' prefix
                    // restores the removed delimiter. For example, 'Due ${delay} at ${PLATFORM}.'
                    // splits into 'Due ', '{delay} at ' and '{PLATFORM}.', giving '${delay}' and
                    // '${PLATFORM}'.
                    string parameterString = "$" + item.Substring(0, item.IndexOf("}") + 1);
                    // Unknown tokens such as '${TIME}' come back Invalid and stay in the text.
                    if (GetParameterType(parameterString) != ParameterType.Invalid)
                    {
                        // Replace is case-sensitive and swaps every occurrence as written, so
                        // '${delay}' is replaced in its own casing. Every known token gets the
                        // same value, and a token that appears twice is already gone when its
                        // second item is reached.
                        result = result.Replace(parameterString, value);
                    }
                }
            }
            return result;
        }
    }
}
