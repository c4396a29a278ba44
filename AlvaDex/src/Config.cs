namespace AlvaDex
{
    public class Config
    {
        /// <summary>
        /// Every service URL is built on this base; the ALVADEX_BASE_URL setting, read at start, replaces it.
        /// </summary>
        public static string BASE_URL = System.Environment.GetEnvironmentVariable("ALVADEX_BASE_URL") ?? "https://www.manuali.example/";
        public const string X_DEBUG = "XDEBUG_SESSION_START=netbeans-xdebug";
        /// <summary>
        /// Never sent as it is; its MD5 hex digest goes in the digest query parameter.
        /// </summary>
        public const string DIGEST = "YOUR_API_DIGEST";
        public const string OPTION = "com_gestionecorsi";
        public const string EMAIL_AIMS = "iscrizioni@manuali.example";
    }
}
