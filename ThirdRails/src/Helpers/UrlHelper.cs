/*
 * Builds web addresses for a train-times site and for radar pages from identifiers passed in. Each
 * method is a stateless string build, and most append the identifier to a fixed base without
 * encoding it.
 */
using System;
using ThirdRails.Classes;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Helpers
{
    public static class UrlHelper
    {
        /// <summary>
        /// Expects exactly three ':'-separated parts, and any other shape returns null. For example
        /// "a:b:c" becomes service/a:b/c/detailed.
        /// </summary>
        public static string CreateRttUrl(string uniqueIdentity)
        {
            if (string.IsNullOrWhiteSpace(uniqueIdentity))
                return null;

            // Splitting on every ':' means an identity with a colon inside any part gives more
            // than three parts, so no URL is made.
            string[] parts = uniqueIdentity.Split(':');
            if (parts.Length != 3)
                return null;

            return $"https://www.realtimetrains.co.uk/service/{parts[0]}:{parts[1]}/{parts[2]}/detailed";
        }

        public static string GetRemoteSpeedometerUrl(string viewId)
        {
            // The view id goes through the core naming helper first, unlike the other radar
            // methods, which use it as given.
            return $"https://www.trainradar.example/Default.aspx?follow={CommonUtils.GetUniqueName(viewId)}";
        }

        public static string GetRefererRadarUrl(string viewId) 
        {
            // The base address comes from a shared constant rather than a literal.
            return Constants.TRMRefererRadarUrl + viewId;
        }
        public static string GetPersonlRadarUrl(string viewId)
        {
            return "http://www.trainradar.example/?ViewId=" + viewId;
        }
        public static string GetGroupRadarPrivateUrl(string tag)
        {
            return "http://www.trainradar.example/?tag=" + tag;
        }
        public static string GetSpectatorRadarUrl()
        {
            return "http://www.trainradar.example/";
        }
        public static string GetGroupRadarPublicUrl(string tag)
        {
            // The public tag is encrypted but not URL-encoded here.
            return "http://www.trainradar.example/?publictag=" + EncryptUtils.EncryptString(tag);
        }
    }
}
