/*
 * Client for the manualidigitalimobile task. It lists the manuals for the current user, fetches a
 * single manual, and downloads a manual's content while reporting progress. It also runs a
 * two-step purchase: StartTransactionAsync opens a transaction, and CompleteTransactionAsync
 * confirms it by id and code. Every call except CompleteTransactionAsync reads Constants.User.id,
 * which throws if no user has been set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlvaDex.Model;

namespace AlvaDex.Servizi
{
    public class Manuali_Services : Services
    {
        private static Manuali_Services _Manuali_Service = null;

        private const string TASK = "manualidigitalimobile";

        private const string GET_MANUALI_METHOD = "getItems";

        private const string GET_MANUALE_METHOD = "getItem";

        private const string DOWNLOAD_MANUALE_METHOD = "downloadItem";

        private const string START_TRANSACTION = "startTransaction";

        private const string COMPLETE_TRANSACTION = "completeTransaction";

        /// <summary>
        /// Holds 0 to 100 and is written while DownloadManualeAsync streams. It is reset to 0 when
        /// a download fails, but not when a new one starts.
        /// </summary>
        public int percentuale_avanzamento_download = 0;

        protected override string Task { get { return TASK; } }

        /// <summary>
        /// Created on the first call and reused afterward, so every caller shares one instance and
        /// one download percentage.
        /// </summary>
        public static Manuali_Services Instance()
        {
            if (_Manuali_Service == null)
                _Manuali_Service = new Manuali_Services();

            return _Manuali_Service;
        }

        public async Task<Response<List<Manuale>>> GetManualiAsync()
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("IdUtente", Constants.User.id.ToString())
            };

            // Yields null whenever the request or the JSON parsing fails, which callers must tell
            // apart from an empty list.
            return await ExecutePostAsync<Response<List<Manuale>>>(GET_MANUALI_METHOD, parameter);
        }


        public async Task<Response<Manuale>> GetManualeAsync(int idManuale)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("IdUtente", Constants.User.id.ToString()),
                new KeyValuePair<string, string>("IdManuale", idManuale.ToString())
            };

            return await ExecutePostAsync<Response<Manuale>>(GET_MANUALE_METHOD, parameter);
        }

        public async Task<byte[]> DownloadManualeAsync(int idManuale)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("IdUtente", Constants.User.id.ToString()),
                new KeyValuePair<string, string>("IdManuale", idManuale.ToString())
            };

            // Goes through the streaming GET, so the ids travel in the query string and the result
            // is raw bytes, or null on failure.
            return await ExecuteGetAsyncWithPercentage(DOWNLOAD_MANUALE_METHOD, parameter);
        }
        public async Task<Response<Transazione>> StartTransactionAsync(int idManuale, string codiceStore)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("IdUtente", Constants.User.id.ToString()),
                new KeyValuePair<string, string>("IdManuale", idManuale.ToString()),
                new KeyValuePair<string, string>("CodiceStore", codiceStore),
            };

            return await ExecutePostAsync<Response<Transazione>>(START_TRANSACTION, parameter);
        }

        /// <summary>
        /// Sends only the transaction id and the confirmation code, without the user id that the
        /// other calls send.
        /// </summary>
        public async Task<Response<Transazione>> CompleteTransactionAsync(int idTransazione, string codiceConferma)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("IdTransazione", idTransazione.ToString()),
                new KeyValuePair<string, string>("CodiceConferma", codiceConferma)
            };

            return await ExecutePostAsync<Response<Transazione>>(COMPLETE_TRANSACTION, parameter);
        }
    }
}
