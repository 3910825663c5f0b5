namespace Dalmeno
{
    /// <summary>
    /// The build's settings, as defaults: no sponsor and no site links (empty, so the sponsor logo
    /// does nothing), the default language "EN" and not forced over a saved one, full-size textures.
    /// </summary>
    public class VersionInfo
    {
        public static string defaultLanguage = "EN";
        public static bool defaultLanguageForcedOnLoad = false;
        public static float resolutionResizeTexture = 1f;
        public static string sponsorSiteUrl = string.Empty;
        public static string sponsorSiteThisGameUrl = string.Empty;
        public static string URL_ELDEMEX_FACEBOOK = string.Empty;
        public static string URL_ELDEMEX_TWITTER = string.Empty;
        public static string URL_ELDEMEX_FORUM = string.Empty;

        public static void OnClickSponsorSite(MouseEvent e)
        {
            UnityEngine.Application.OpenURL(sponsorSiteUrl);
        }

        public static void OnClickSponsorThisGame(MouseEvent e)
        {
            UnityEngine.Application.OpenURL(sponsorSiteThisGameUrl);
        }
    }
}
