/*
 * Shows the login form and signs the user in, either when the button is tapped or automatically at
 * start when a username and password are both already saved. Login checks the two values, calls
 * User_Services.LoginAsync and, on success, stores the returned user in Constants.User, saves the
 * credentials and replaces this screen with ManualsActivity. Both paths lock the input fields
 * while a request is running, and unlock them on any failure.
 */
using System;

using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using AlvaDex.Droid.Utility;
using AlvaDex.Servizi;

namespace AlvaDex.Droid.Activities
{
    [Activity(Label = "Login", MainLauncher = true, WindowSoftInputMode = SoftInput.StateHidden)]
    public class LoginActivity : BaseActivity
    {
        private EditText Username;
        private EditText Password;
        private Button LoginButton;
        private ProgressBar progressbar;
        private ProgressDialog progress;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.ActivityLogin);

            Username = FindViewById<EditText>(Resource.Id.email);
            Password = FindViewById<EditText>(Resource.Id.password);
            progressbar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            // Kept hidden until Login starts a request.
            progressbar.Visibility = ViewStates.Invisible;
            LoginButton = FindViewById<Button>(Resource.Id.btnLogin);
            // The handler reads the fields' text at click time, so it always sends what is typed
            // when the button is pressed.
            LoginButton.Click += (a, b) =>
            {
                Login(Username.Text, Password.Text);
            };

            // Auto-login runs only when both stored values are non-empty. The fields are locked
            // first, so the user can't edit them during the request; Login unlocks them if it
            // fails.
            if (!string.IsNullOrEmpty(SaveManager.LoadPassword(this)) && !string.IsNullOrEmpty(SaveManager.LoadUsername(this)))
            {
                Username.Enabled = false;
                Password.Enabled = false;
                Login(SaveManager.LoadUsername(this), SaveManager.LoadPassword(this));
            }
            else
            { Username.Enabled = true; Password.Enabled = true; }
        }

        /// <summary>
        /// async void so it can be wired to a click handler; a failed call (no response or any
        /// exception) hides the progress bar, unlocks both fields and tells the user.
        /// </summary>
        private async void Login(string username, string password)
        {
            try
            {
                System.Console.WriteLine("LoginActivity username: " + username);
                progressbar.Visibility = ViewStates.Visible;
                // Each missing value adds one " - text\n" line. If both are empty, one dialog
                // lists both errors and both fields show their own error.
                string message = string.Empty;
                if (string.IsNullOrEmpty(username))
                {
                    Username.Error = Res.LoginErrorEmailEmpty;
                    message += " - " + Res.LoginErrorEmailEmpty + "\n";
                }
                if (string.IsNullOrEmpty(password))
                {
                    Password.Error = Res.LoginErrorPasswordEmpty;
                    message += " - " + Res.LoginErrorPasswordEmpty + "\n";
                }
                // When validation fails, no request is sent and the fields keep their state.
                if (!string.IsNullOrEmpty(message))
                {
                    AndroidFunctions.ShowDialog(this, Res.ErroreTitleMessage, message, Res.Button_OK, ""
                        , (sender, e) =>
                    {; }, null);
                    progressbar.Visibility = ViewStates.Invisible;
                    return;
                }
                // Locked before the await, so the text can't change while the server call is
                // pending.
                Username.Enabled = false; Password.Enabled = false;
                var response = await User_Services.Instance().LoginAsync(username, password);
                System.Console.WriteLine("LoginActivity response: " + response?.message);
                // A null response is turned into an exception, so the catch below handles it the
                // same way as a thrown error.
                if (response != null)
                {
                    if (response.result)
                    {
                        Constants.User = response.content;
                        // The password typed here is copied onto the returned user object.
                        Constants.User.password = password;
                        SaveManager.SaveUsernameAndPassword(this, username, password);
                        var intent = new Intent(this, typeof(ManualsActivity));
                        StartActivity(intent);
                        // Finish takes the login screen off the back stack, so Back from the
                        // manuals does not lead here.
                        Finish();
                    }
                    else
                    {
                        // The server's error text is preferred; if it is null or empty, the
                        // generic login message is shown instead.
                        string messageError = string.IsNullOrEmpty(response.error) ? Res.LoginErrorMessage : response.error;
                        AndroidFunctions.ShowDialog(this, Res.ErroreTitleMessage, messageError, Res.Button_OK, ""
                            , (sender, e) =>
                        {; }, null);
                        Username.Enabled = true;
                        Password.Enabled = true;
                    }
                }
                else
                    throw new InvalidOperationException(Res.Message_ImpossibileLogin);
                progressbar.Visibility = ViewStates.Invisible;
            }
            catch (Exception)
            {
                progressbar.Visibility = ViewStates.Invisible;
                Username.Enabled = true; Password.Enabled = true;
                AndroidFunctions.ShowDialog(this, Res.ErroreTitleMessage, Res.Message_ImpossibileLogin, Res.Button_OK, ""
                    , (sender, e) =>
                {; }, null);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // FinishAffinity also closes the other activities of this task, so Back from the login
            // screen leaves the app.
            FinishAffinity();
        }
    }
}
