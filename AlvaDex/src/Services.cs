/*
 * Base class for the web-service clients. A subclass supplies the Task name. Each call builds a
 * URL from Config.BASE_URL, the option, Task.method and an MD5 of the digest, and adds a Basic
 * header taken from Constants.User. It then sends a form-encoded POST when parameters are given,
 * or a GET otherwise. Results come back as deserialized JSON, raw bytes or nothing, and failures
 * are logged and returned as null instead of being thrown. The streaming download also writes its
 * progress into the shared percentage field of the Manuali_Services instance.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using AlvaDex.Servizi;
using System.IO;

namespace AlvaDex
{
    public abstract class Services
    {
        /// <summary>
        /// Applied to each HttpClient created here. A request running past 430 seconds is
        /// cancelled, and the catch blocks turn that into null.
        /// </summary>
        protected static TimeSpan TIMEOUT = TimeSpan.FromSeconds(430);

        /// <summary>
        /// GetUrl puts this name before the method name, so User_Services logging in produces
        /// task=mobile.login.
        /// </summary>
        protected abstract string Task { get; }

        private string GetUrl(string methodName)
        {
            // Example: Task "mobile" with method "login" gives BASE_URL +
            // "index.php?option=com_gestionecorsi&task=mobile.login&format=json&digest=" followed
            // by 32 hex digits. The digest is hashed again on every call.
            return Config.BASE_URL + "index.php?option=" + Config.OPTION + "&task=" + Task + "." + methodName + "&format=json&digest=" + CryptHelper.GetMD5(Config.DIGEST);
        }

        /// <summary>
        /// Returns null on a status outside 200-299, on an empty or whitespace body, on malformed
        /// JSON, on a timeout or on any other exception, so every caller has to check for null.
        /// </summary>
        protected async Task<T> ExecutePostAsync<T>(string methodName, IEnumerable<KeyValuePair<string, string>> parameter = null) where T : class
        {
            try
            {
                // A new client is created for each call and disposed at the end of the block, so
                // the timeout and header set below apply only to this request.
                using (var client = new HttpClient())
                {
                    client.Timeout = TIMEOUT;
                    client.DefaultRequestHeaders.Authorization = AddAuthenticationHeaderValue();

                    HttpResponseMessage response;
                    // Null parameters mean a GET with no body. Any parameter list, even an empty
                    // one, means a form-encoded POST.
                    if (parameter != null)
                    {
                        var content = new FormUrlEncodedContent(parameter);
                        response = await client.PostAsync(GetUrl(methodName), content);
                    }
                    else
                        response = await client.GetAsync(GetUrl(methodName));

                    // 200 is itself a success code, so any status outside 200-299 ends here with
                    // null.
                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Logger.Log("ExecutePostAsync", "HttpStatusCode.OK");
                        return null;
                    }

                    var responseString = await response.Content.ReadAsStringAsync();
                    if (string.IsNullOrWhiteSpace(responseString))
                    {
                        Logger.Log("ExecutePostAsync", "Content null or empty");
                        return null;
                    }

                    Logger.Log("ExecutePostAsync", responseString);

                    // Null JSON values leave the target's property at its default, and unknown
                    // JSON fields are skipped, so extra or missing server fields do not throw.
                    var settings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore
                    };

                    return JsonConvert.DeserializeObject<T>(responseString, settings);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ExecutePostAsync", ex);
                return null;
            }
        }

        /// <summary>
        /// Being async void, this cannot be awaited and its errors never reach the caller. Every
        /// exception is caught and logged here, and nothing is returned.
        /// </summary>
        protected async void ExecutePostAsyncVoid(string methodName, IEnumerable<KeyValuePair<string, string>> parameter = null)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TIMEOUT;
                    client.DefaultRequestHeaders.Authorization = AddAuthenticationHeaderValue();

                    HttpResponseMessage response;
                    if (parameter != null)
                    {
                        var content = new FormUrlEncodedContent(parameter);
                        response = await client.PostAsync(GetUrl(methodName), content);
                    }
                    else
                        response = await client.GetAsync(GetUrl(methodName));

                    // Unlike the typed version, a failed status is only logged, and the body is
                    // still read and logged.
                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Logger.Log("ExecutePostAsyncVoid", "HttpStatusCode.OK");
                    }

                    var responseString = await response.Content.ReadAsStringAsync();
                    if (string.IsNullOrWhiteSpace(responseString))
                    {
                        Logger.Log("ExecutePostAsyncVoid", "Content null or empty");
                        return;
                    }

                    Logger.Log("ExecutePostAsyncVoid", responseString);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ExecutePostAsyncVoid", ex);
            }
        }

        /// <summary>
        /// Same GET/POST choice and header as above, but it returns the whole body as bytes, or
        /// null on a failed status or an exception.
        /// </summary>
        protected async Task<byte[]> ExecutePostAsync(string methodName, IEnumerable<KeyValuePair<string, string>> parameter = null)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TIMEOUT;
                    client.DefaultRequestHeaders.Authorization = AddAuthenticationHeaderValue();

                    HttpResponseMessage response;
                    if (parameter != null)
                    {
                        var content = new FormUrlEncodedContent(parameter);
                        response = await client.PostAsync(GetUrl(methodName), content);
                    }
                    else
                        response = await client.GetAsync(GetUrl(methodName));

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Logger.Log("ExecutePostAsync", "HttpStatusCode.OK");
                        return null;
                    }
                    return await response.Content.ReadAsByteArrayAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ExecutePostAsync", ex);
                return null;
            }
        }

        /// <summary>
        /// Parameters go in the query string without URL-encoding, so values holding &amp; or =
        /// would split.
        /// </summary>
        protected async Task<byte[]> ExecuteGetAsyncWithPercentage(string methodName, IEnumerable<KeyValuePair<string, string>> parameter = null)
        {
            try
            {
                using HttpClient client = new HttpClient();
                client.Timeout = TIMEOUT;
                client.DefaultRequestHeaders.Authorization = AddAuthenticationHeaderValue();
                string url = GetUrl(methodName);
                if (parameter != null)
                {
                    foreach (var par in parameter)
                    {
                        // Example: parameters IdUtente=5 and IdManuale=12 append
                        // "&IdUtente=5&IdManuale=12" to the URL built by GetUrl.
                        url += "&" + par.Key + "=" + par.Value;
                    }
                }
                // ResponseHeadersRead returns as soon as the headers arrive, so the body can be
                // read in chunks below and progress reported while it streams.
                using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
                {
                    // Throws HttpRequestException on a status outside 200-299. The outer catch
                    // turns that into progress 0 and a null result.
                    response.EnsureSuccessStatusCode();
                    // Zero when the server sends no Content-Length, which selects the fallback in
                    // the progress formula below.
                    long totalbytes = response.Content.Headers.ContentLength.GetValueOrDefault();
                    MemoryStream ms = new MemoryStream();
                    using (Stream stream = await response.Content.ReadAsStreamAsync())
                    {
                        long totalRead = 0;

                        byte[] buffer = new byte[1024 * 50]; //50kb chunks

                        bool isMoreToRead = true; //True by default
                        do
                        {
                            int read = await stream.ReadAsync(buffer, 0, buffer.Length);
                            ms.Write(buffer, 0, read);
                            // A read of 0 bytes marks the end of the stream. Writing those 0 bytes
                            // just before this check leaves the buffer unchanged.
                            if (read == 0)
                            {
                                isMoreToRead = false;
                            }
                            else
                            {
                                totalRead += read;
                                // Progress goes to a shared field on the singleton, so two
                                // downloads at once would overwrite each other. With no length,
                                // totalRead*100 is used, capped before the cast, so the bar sits at 100
                                // after the first chunk. Example: 51200 of 204800 bytes gives 25.
                                Manuali_Services.Instance().percentuale_avanzamento_download = (int)Math.Min((totalbytes == 0 ? totalRead : (decimal)totalRead / totalbytes) * 100, 100);
                            }
                        }
                        while (isMoreToRead); //Progress to next stream

                        if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        {
                            Logger.Log("ExecutePostAsync", "HttpStatusCode.OK");
                            return null;
                        }
                        ms.Position = 0;
                        return ms.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Resets progress after a failure, so the shared field does not keep the value
                    // from the last chunk. The nested catch logs the error if even this step
                    // throws.
                    Manuali_Services.Instance().percentuale_avanzamento_download = 0;
                }
                catch (Exception)
                {
                    Logger.Log("ExecutePostAsync", ex);
                }
                Logger.Log("ExecutePostAsync", ex);
                return null;
            }
        }

        /// <summary>
        /// Joins the username and password with Res.KeyServiceFormat and Base64-encodes the UTF-8
        /// result. With the format {0}#{1}, user "ann" and password "pw" give "ann#pw", which
        /// encodes to "YW5uI3B3". If Constants.User is null, the dereference throws and an empty
        /// Basic value is sent instead.
        /// </summary>
        private AuthenticationHeaderValue AddAuthenticationHeaderValue()
        {
            try
            {
                var username = string.IsNullOrEmpty(Constants.User.username) ? "" : Constants.User.username;
                var password = string.IsNullOrEmpty(Constants.User.password) ? "" : Constants.User.password;

                var keyService = string.Format(Res.KeyServiceFormat, username, password);

                var buffer = Encoding.UTF8.GetBytes(keyService);
                return new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
            }
            catch (Exception ex)
            {
                Logger.Log("AddAuthenticationHeaderValue", ex);
                return new AuthenticationHeaderValue("Basic", "");
            }
        }
    }
}
