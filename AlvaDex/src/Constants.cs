namespace AlvaDex
{
    public static class Constants
    {
        public const string PATH_AIMS = "aims";

        public const string PATH_URL_AIMS = PATH_AIMS + "://";

        public const string PATH_DOMANDA = "domanda";

        public const string PATH_URL_DOMANDA = PATH_URL_AIMS + PATH_DOMANDA + "/";

        public const string PATH_MANUALE = "manuale";

        public const string PATH_URL_MANUALE = PATH_URL_AIMS + PATH_MANUALE + "/";

        public const int MIEI = 0;

        public const int TUTTI = 1;

        public const string STRING_MIEI = "Manuali Demo";

        public const string STRING_TUTTI = "Shop";

        public static int? SelectedPage = null;

        /// <summary>
        /// Null until a user is assigned. The service calls that read Constants.User.id throw until
        /// then, while the auth header builder catches the error and sends an empty Basic value.
        /// </summary>
        public static User User = null;

        public static string SearchString = "";
    }
}
