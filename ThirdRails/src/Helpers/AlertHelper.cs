/*
 * Shows themed DevExpress alert popups for two app events: a ride going live on the Whistle Board
 * and an available update. Each public method first sets how long the popup stays on the passed
 * AlertControl. It then hands its fixed texts, link and accent colour to ShowAlert, which writes
 * the shared CSS and an HTML template into that same control and shows it over the owner form.
 * Because the styles and template live on the control, each call overwrites whatever the previous
 * call set.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;

namespace ThirdRails.Helpers
{
    public static class AlertHelper
    {
        /// <summary>
        /// Stylesheet for the classes used in ShowAlert's markup. The per-alert accent colour is
        /// not here; ShowAlert adds it inline as the left border.
        /// </summary>
        private const string BaseCss = @"
            .tr-alert {
                width: 300px;
                font-family: Segoe UI, Arial, sans-serif;
                font-size: 13px;
                color: #333333;
                background-color: #f4f4f4;
                padding: 12px 12px 12px 14px;
                border-radius: 8px;
            }

            .tr-alert-title {
                font-size: 14px;
                margin-bottom: 6px;
                color: #222222;
            }

            .tr-alert-text {
                font-size: 12px;
                margin-bottom: 10px;
                color: #555555;
            }

            .tr-alert-link a {
                text-decoration: none;
                font-size: 12px;
                color: #0078D4;
            }

            .tr-alert-link a:hover {
                text-decoration: underline;
                color: #005A9E;
            }
            ";

        public static void ShowWhistleBoardPublished(AlertControl alertControl, string url, Form owner)
        {
            // AutoFormDelay is in milliseconds, so this popup closes after five seconds.
            alertControl.AutoFormDelay = 5000;
            
            ShowAlert(
                alertControl,
                owner,
                "Ride published",
                "Your ride is now live on the Whistle Board.",
                "View on Whistle Board",
                url,
                "#0078D4");
        }

        public static void ShowNewVersionAvailable(AlertControl alertControl, string url, Form owner)
        {
            // Eight seconds, so the update alert stays up longer than the publish alert.
            alertControl.AutoFormDelay = 8000;

            ShowAlert(
                alertControl,
                owner,
                "New version available",
                "A new version of ThirdRails is ready to install.",
                "Download update",
                url,
                "#FF8C00"); // orange
        }

        private static void ShowAlert(AlertControl alertControl, Form owner,
                              string title, string text, string linkText, string url,
                              string accentColor)
        {
            // Put CSS into the HTML template
            alertControl.HtmlTemplate.Styles = BaseCss;

            // Title, text, link text and URL are inserted into the markup as passed, and the
            // anchor opens url with target _blank.
            alertControl.HtmlTemplate.Template = $@"
            <div class=""tr-alert"" style=""border-left:4px solid {accentColor};"">
              <div class=""tr-alert-title"">{title}</div>
              <div class=""tr-alert-text"">{text}</div>
              <div class=""tr-alert-link"">
                <a href=""{url}"" target=""_blank"">{linkText}</a>
              </div>
            </div>";

            alertControl.Show(owner);
        }



    }
}
