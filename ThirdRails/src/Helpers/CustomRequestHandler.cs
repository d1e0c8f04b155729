/*
 * Watches every resource request made by a CefSharp browser and raises ApiUrlDetected with the
 * full URL when it contains "journeyId". It then hands the request to the base handler, so loading
 * carries on unchanged.
 */
using System;
using CefSharp;
using CefSharp.Handler;

namespace ThirdRails.Helpers;

public class CustomRequestHandler : RequestHandler
{
    public event Action<string> ApiUrlDetected;

    protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser,
        IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator,
        ref bool disableDefaultHandling)
    {
        if (request.Url.Contains("journeyId"))
        {
            ApiUrlDetected?.Invoke(request.Url);
        }
        return base.GetResourceRequestHandler(chromiumWebBrowser, browser, frame, request, isNavigation, isDownload,
            requestInitiator, ref disableDefaultHandling);
    }
}
