/*
 * Asks the shortening service at Constants.TinyUrlApi to shorten a URL, passing it escaped as a
 * query value. On success the response body is returned as is, and on any failure the input URL
 * comes back unchanged.
 */
using System;
using System.Net;

using ThirdRails.Classes;

namespace ThirdRailsCore.Classes
{
    public static class TinyUrlHelper
    {
        public static string GetTinyUrl(string fromUrl)
        {
            string urlResult = fromUrl;

            try
            {
                Uri uri = new Uri(Constants.TinyUrlApi + Uri.EscapeDataString(fromUrl));

                WebClient wc = new WebClient();

                urlResult = wc.DownloadString(uri);

                wc.Dispose();
            }
            catch (Exception)
            {
            }

            return urlResult;
        }
    }
}
