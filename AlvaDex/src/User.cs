/*
 * Account data for the signed-in user. Each string property returns "" in place of null, so
 * FullName and the auth header never see a null value. Example: with name "Ada" and no surname,
 * FullName is "Ada " with a trailing space.
 */
namespace AlvaDex
{
    public class User
    {
        private string _name = null;
        private string _cognome = null;
        private string _username = null;
        private string _password = null;
        private string _email = null;
        public int id { get; set; }
        public string name { get { if (_name == null) return ""; else return _name; } set { _name = value; } }
        public string Cognome { get { if (_cognome == null) return ""; else return _cognome; } set { _cognome = value; } }
        public string username { get { if (_username == null) return ""; else return _username; } set { _username = value; } }
        public string password { get { if (_password == null) return ""; else return _password; } set { _password = value; } }
        public string email { get { if (_email == null) return ""; else return _email; } set { _email = value; } }
        public string FullName { get { return name + " " + Cognome; } }
    }
}
