/*
 * Client for the SimulazioniMobile task, shared through an instance created on first use.
 * GetDomandaAsync posts the question number and returns the parsed domandaSim response, or null on
 * any failure.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlvaDex.Model;

namespace AlvaDex.Servizi
{
    public class Simulazioni_Services : Services
    {
        private static Simulazioni_Services _Simulazioni_Services = null;

        private const string TASK = "SimulazioniMobile";

        private const string GET_DOMANDA_METHOD = "getDomanda";

        protected override string Task { get { return TASK; } }

        public static Simulazioni_Services Instance()
        {
            if (_Simulazioni_Services == null)
                _Simulazioni_Services = new Simulazioni_Services();
            return _Simulazioni_Services;
        }

        public async Task<Response<domandaSim>> GetDomandaAsync(int numero)
        {
            var parameter = new[] {
                new KeyValuePair<string, string>("numero", numero.ToString())
            };

            // Example: numero 3 is sent as the form field numero=3 to
            // task=SimulazioniMobile.getDomanda.
            return await ExecutePostAsync<Response<domandaSim>>(GET_DOMANDA_METHOD, parameter);
        }
    }
}
