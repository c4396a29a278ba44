/*
 * Client for the mobile task that logs users in and out. LoginAsync posts the typed credentials as
 * form fields, while the Basic header still comes from Constants.User; if that is null, an empty
 * header is sent. LogoutAsync posts a user id and expects a string response.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlvaDex.Model;

namespace AlvaDex.Servizi
{
    public class User_Services : Services
    {
        private static User_Services _User_Services = null;

        private const string TASK = "mobile";

        private const string LOGIN_METHOD = "login";

        private const string LOGOUT_METHOD = "logout";

        protected override string Task { get { return TASK; } }

        public static User_Services Instance()
        {
            if (_User_Services == null)
                _User_Services = new User_Services();
            return _User_Services;
        }

        public async Task<Response<User>> LoginAsync(string username, string password)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("username", username),
                new KeyValuePair<string, string>("password", password)
            };

            return await ExecutePostAsync<Response<User>>(LOGIN_METHOD, parameter);
        }

        /// <summary>
        /// Takes the user id as an argument instead of reading Constants.User, so the caller
        /// chooses which id to send.
        /// </summary>
        public async Task<Response<string>> LogoutAsync(int idUtente)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("IdUtente", idUtente.ToString())
            };

            return await ExecutePostAsync<Response<string>>(LOGOUT_METHOD, parameter);
        }
    }
}
