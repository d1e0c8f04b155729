/*
 * Extends WebClient so that each HTTP request it makes uses this instance's CookieContainer,
 * keeping cookies across calls, and turns keep-alive off.
 */
using System;
using System.Net;

namespace ThirdRails.Classes
{
    public class TRWebClient : WebClient
    {
        public CookieContainer CookieContainer { get; private set; }

        public TRWebClient()
        {
            CookieContainer = new CookieContainer();
        }

        /// <summary>
        /// Passing a shared container lets several clients share one cookie set.
        /// </summary>
        public TRWebClient(CookieContainer cookieContainer)
        {
            CookieContainer = cookieContainer;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address) as HttpWebRequest;
            // For a non-HTTP request the cast yields null, and a plain request from the base class
            // is returned without cookies.
            if (request == null)
            {
                return base.GetWebRequest(address);
            }
            request.KeepAlive = false;
            request.CookieContainer = CookieContainer;
            return request;
        }
    }
}
