/*
 * Pulls an 11-character YouTube video id out of a user-typed URL, or returns an empty string. It
 * tries watch?v=, then a nested u parameter, then the last path segment.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using System.Web;

namespace Galeria2
{
    public class Utilidad
    {
        public string GetYouTubeVideoIdFromUrl(string url)
        {
            Uri uri = null;
            // Text without a scheme, such as "youtu.be/abcDEF12345", fails the absolute parse, so
            // UriBuilder adds http; input it cannot parse gives "".
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                try
                {
                    uri = new UriBuilder("http", url).Uri;
                }
                catch { return ""; }
            }

            var host = uri.Host;
            var matches = new[] { "www.youtube.com", "youtube.com", "youtu.be", "www.youtu.be" };
            // The host must equal one of these exactly, so a host such as "m.youtube.com" gives
            // "".
            if (!matches.Contains(host))
            {
                return "";
            }
            var query = HttpUtility.ParseQueryString(uri.Query);
            if (query.AllKeys.Contains("v"))//es url con watch?v=
            {
                // Match returns an empty Value when nothing matches, so a v value that is not
                // exactly 11 allowed characters yields "".
                return Regex.Match(query["v"], "^[a-zA-Z0-9_-]{11}$").Value;
            }
            else if (query.AllKeys.Contains("u"))// es url con watch?=
            {
                // The u value holds a path such as "/watch?v=abcDEF12345"; group 1 captures the
                // id.
                return Regex.Match(query["u"], "/watch\\?v=([a-zA-Z0-9_-]{11})").Groups[1].Value;
            }
            else
            {
                // check whether url was not parsed properly and workaround if needed ex youtu.be/v=VIDEO_ID
                var seggment = uri.Segments.Last().Replace("/", "");
                if (Regex.IsMatch(seggment, "^v=[a-zA-Z0-9_-]{11}$"))
                {
                    return seggment.Replace("v=", "");
                }

                var pathSegments = uri.Segments;
                if (pathSegments.Length > 2 && pathSegments[pathSegments.Length - 2] != "v/" && pathSegments[pathSegments.Length - 2] != "watch/")
                {
                    return "";
                }

                return Regex.Match(seggment, "^[a-zA-Z0-9_-]{11}$").Value; // validate video id for some valid characters      
            }

        }

    }
}
