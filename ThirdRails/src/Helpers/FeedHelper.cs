/*
 * Talks to the ThirdRails web service: publishes and deletes logbook activities on the feed, and
 * posts user records and password-reset requests to the account endpoint. Every call builds a
 * form-urlencoded body and sends it through PostData, which posts with UTF-8 and returns the
 * server's reply text. Only PostActivityToFeed and DeleteActivityFromFeed catch exceptions; the
 * account methods let network and parse errors reach the caller.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using ThirdRails.Classes;
using ThirdRailsCore.Classes;
using ThirdRailsLogbook.Classes;

namespace ThirdRails.Helpers
{
    public static class FeedHelper
    {
        /// <summary>
        /// Returns true once the post completes, with the server's reply in responseMessage; the
        /// reply itself is not inspected. Activities whose Version is not 1 are refused before any
        /// network call.
        /// </summary>
        public static bool PostActivityToFeed(Activity activity, ref string responseMessage)
        {
            responseMessage = string.Empty;
            var result = true;
            try
            {
                if (activity.Version == 1)
                {
                    //Set GUID and Driver just in case its missing
                    var user = UserHelper.GetUser();
                    // The passed activity is modified in place, so the caller sees the new User
                    // and Driver values.
                    if (user != null)
                    {
                        activity.User = user.Guid;
                        activity.Driver = user.Username;
                    }

                    //Remove before upload..
                    activity.Locations.ForEach(n =>
                    {
                        // Values above 1000 are zeroed on the caller's own objects; a location
                        // with Speed 1500 is uploaded, and left, with Speed 0. A null Locations
                        // list throws and ends as a false result carrying the exception message.
                        if (n.Distance > 1000)
                        {
                            n.Distance = 0;
                        }

                        if (n.Speed > 1000)
                        {
                            n.Speed = 0;
                        }
                    });

                    var parameters = CreateActivityParameters(activity);
                    responseMessage = PostData(parameters);
                }
                else
                {
                    responseMessage = "Older activities may not be published";
                    result = false;
                }
            }
            catch (Exception e)
            {
                responseMessage = e.Message;
                result = false;
            }

            return result;
        }

        private static string CreateActivityParameters(Activity activity)
        {
            const string t = "ACTIVITY=";
            var serializer = new JavaScriptSerializer
            {
                MaxJsonLength = int.MaxValue
            };
            // The whole JSON is URL-encoded so characters such as & and = inside it cannot split
            // the form field; MaxJsonLength is raised so large activities do not hit the
            // serializer's default length limit.
            return t + HttpUtility.UrlEncode(serializer.Serialize(activity), Encoding.UTF8);
        }

        private static string PostData(string parameters, string url = "")
        {
            // An empty url selects the feed endpoint, while the account methods pass their own.
            // Errors from UploadString are not caught here.
            if (string.IsNullOrEmpty(url))
            {
                url = Constants.TRMFeedUrl;
            }

            var uri = new Uri(url);
            using (var webClient = new TRWebClient())
            {
                webClient.Headers[System.Net.HttpRequestHeader.ContentType] =
                    "application/x-www-form-urlencoded";
                webClient.Encoding = Encoding.UTF8;
                var result = webClient.UploadString(uri, "POST", parameters);
                return result;
            }
        }

        public static bool DeleteActivityFromFeed(Activity activity)
        {
            try
            {
                var guid = activity.Guid;
                var parameters = "DELETE=" + guid;
                // The reply is ignored; only an exception makes this method return false.
                _ = PostData(parameters);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static User PostUser(User user, bool login)
        {
            User result = null;
            var serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = int.MaxValue;
            // The JSON here is URL-encoded, like the activity post.
            var parameters = "user=" + HttpUtility.UrlEncode(serializer.Serialize(user), Encoding.UTF8);
            if (login)
            {
                parameters = parameters + "&login=1";
            }
            var response = PostData(parameters, Constants.TRMAccountUrl);
            // An empty reply returns null; a reply that is not valid JSON makes Deserialize throw
            // to the caller.
            if (!string.IsNullOrEmpty(response))
            {
                result = serializer.Deserialize<User>(response);
            }

            return result;
        }

        public static string ResetPassword(string code, string userName, string newPassword)
        {
            var response = string.Empty;
            // In form encoding a raw + decodes as a space, so pluses in the code are swapped for a
            // token before the unencoded code is joined into the body.
            code = code.Replace("+", "[PLUS]");              //Temporary fix;
            // The user name and new password are URL-encoded; the code is joined as is.
            var parameters = "requestresetpassword=1&username=" + HttpUtility.UrlEncode(userName, Encoding.UTF8) + "&code=" + code + "&newpassword=" + HttpUtility.UrlEncode(newPassword, Encoding.UTF8);
            response = PostData(parameters, Constants.TRMAccountUrl);
            return response;
        }

        public static string RequestPasswordResetCode(string userName, string email)
        {
            var result = string.Empty;
            var parameters = "requestresetcode=1&username=" + HttpUtility.UrlEncode(userName, Encoding.UTF8) + "&email=" + HttpUtility.UrlEncode(email, Encoding.UTF8);
            result = PostData(parameters, Constants.TRMAccountUrl);
            return result;
        }
    }
}
