namespace AlvaDex {
    using System.Reflection;
    
    
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlvaDex.Res", typeof(Res).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite tramite questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Compilare tutti i campi obbligatori.
        /// </summary>
        public static string Message_CampiObbligatori {
            get {
                return ResourceManager.GetString("Message_CampiObbligatori", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Codice di errore: .
        /// </summary>
        public static string Message_CodiceErrore {
            get {
                return ResourceManager.GetString("Message_CodiceErrore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile effettuare il login.
        /// </summary>
        public static string Message_ImpossibileLogin {
            get {
                return ResourceManager.GetString("Message_ImpossibileLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun risultato trovato.
        /// </summary>
        public static string Message_ListaVuota {
            get {
                return ResourceManager.GetString("Message_ListaVuota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pronti per iniziare?{0}Premi il tasto {1} per poter scegliere un manuale dalla lista che ti verrà presentata.
        /// </summary>
        public static string Message_NoListaManuali {
            get {
                return ResourceManager.GetString("Message_NoListaManuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scaricare il manuale {0}?L&apos;operazione consumerà {1} MB di traffico..
        /// </summary>
        public static string Message_ScaricaManuale {
            get {
                return ResourceManager.GetString("Message_ScaricaManuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Per acquistare il manuale {0} al prezzo di {1}{2} procedi tramite app store o tramite play store, e segui le istruzioni. Dopo l&apos;avvenuto pagamento verrai reindirizzato verso l&apos;applicazione..
        /// </summary>
        public static string Message_AcquistaManuale {
            get {
                return ResourceManager.GetString("Message_AcquistaManuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Consultare il manuale {0}?.
        /// </summary>
        public static string Message_ConsultaManuale {
            get {
                return ResourceManager.GetString("Message_ConsultaManuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminare il manuale {0} dalDispositvo?.
        /// </summary>
        public static string Message_EliminaManuale {
            get {
                return ResourceManager.GetString("Message_EliminaManuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Premi il tasto {0} seguito dall&apos;inserimento del testo da cercare..
        /// </summary>
        public static string Message_CercaManuali {
            get {
                return ResourceManager.GetString("Message_CercaManuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile generare l&apos;indice..
        /// </summary>
        public static string Message_ErroreIndice {
            get {
                return ResourceManager.GetString("Message_ErroreIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna voce da visualizzare nell&apos;indice..
        /// </summary>
        public static string Message_NoIndice {
            get {
                return ResourceManager.GetString("Message_NoIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi aggiungere questa pagina ai segnalibri?.
        /// </summary>
        public static string Message_AggiungiSegnalibro {
            get {
                return ResourceManager.GetString("Message_AggiungiSegnalibro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stai per rimuovere il segnalibro prescelto, vuoi procedere?.
        /// </summary>
        public static string Message_RimuoviSegnalibro {
            get {
                return ResourceManager.GetString("Message_RimuoviSegnalibro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pagina aggiunta ai segnalibri..
        /// </summary>
        public static string Message_SegnalibroAggiunto {
            get {
                return ResourceManager.GetString("Message_SegnalibroAggiunto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Segnalibro rimosso con successo..
        /// </summary>
        public static string Message_SegnalibroRimosso {
            get {
                return ResourceManager.GetString("Message_SegnalibroRimosso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore durante l&apos;aggiunta della pagina ai segnalibri..
        /// </summary>
        public static string Message_ErroreAggiuntaSegnalibro {
            get {
                return ResourceManager.GetString("Message_ErroreAggiuntaSegnalibro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore durante la rimozione del segnalibro..
        /// </summary>
        public static string Message_ErroreRimozioneSegnalibro {
            get {
                return ResourceManager.GetString("Message_ErroreRimozioneSegnalibro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun segnalibro trovato..
        /// </summary>
        public static string Message_SegnalibroNonTrovato {
            get {
                return ResourceManager.GetString("Message_SegnalibroNonTrovato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stai per uscire dall&apos;app. Vuoi procedere?.
        /// </summary>
        public static string Message_Logout {
            get {
                return ResourceManager.GetString("Message_Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ultima procedura di acquisto riscontrato dei problemi: lato App/lato Server?&apos;lato App&apos; procedi con l&apos;acquisto e annulla quando avviene la chiusura manuale degli acquisti&quot; &apos;lato Server&apos; procedi premendo il tasto concludi acquisto&quot;.
        /// </summary>
        public static string Message_AcquistoFallito {
            get {
                return ResourceManager.GetString("Message_AcquistoFallito", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile stabilire una connessione con il server. Riprovare più tardi.
        /// </summary>
        public static string Message_AcquistoFallitoServer {
            get {
                return ResourceManager.GetString("Message_AcquistoFallitoServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi procedere con la procedura di verifica dell&apos;acquisto?.
        /// </summary>
        public static string Message_ConfermaAcquistoFallitoServer_GOOGLE {
            get {
                return ResourceManager.GetString("Message_ConfermaAcquistoFallitoServer_GOOGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione la procedura può richiedere 4-5 minuti? Procedere con l&apos;acquisto?.
        /// </summary>
        public static string Message_ConfermaAcquistoFallitoServer_APPLE {
            get {
                return ResourceManager.GetString("Message_ConfermaAcquistoFallitoServer_APPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scaricamento in corso....
        /// </summary>
        public static string Message_DownloadInCorso {
            get {
                return ResourceManager.GetString("Message_DownloadInCorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Caricamento risorse in corso....
        /// </summary>
        public static string Message_CaricamentoRisorseInCorso {
            get {
                return ResourceManager.GetString("Message_CaricamentoRisorseInCorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apertura pagina in corso....
        /// </summary>
        public static string Message_AperturaPaginaInCorso {
            get {
                return ResourceManager.GetString("Message_AperturaPaginaInCorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apertura manuale in corso....
        /// </summary>
        public static string Message_AperturaManualeInCorso {
            get {
                return ResourceManager.GetString("Message_AperturaManualeInCorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apertura immagine in corso....
        /// </summary>
        public static string Message_AperturaImmagineInCorso {
            get {
                return ResourceManager.GetString("Message_AperturaImmagineInCorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Operazione in corso....
        /// </summary>
        public static string Message_EliminazioneManualeInCorso {
            get {
                return ResourceManager.GetString("Message_EliminazioneManualeInCorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stai per eliminare il manuale, questa operazione è irreversibile. Vuoi procedere?.
        /// </summary>
        public static string Message_RimuoviManuale {
            get {
                return ResourceManager.GetString("Message_RimuoviManuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Questo manuale non è più disponibile, sarai reindirizzato verso la lista dei manuali disponibili..
        /// </summary>
        public static string Message_ManualeRimosso {
            get {
                return ResourceManager.GetString("Message_ManualeRimosso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore durante l&apos;eliminazione del manuale..
        /// </summary>
        public static string Message_ErroreRimuoviManuale {
            get {
                return ResourceManager.GetString("Message_ErroreRimuoviManuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stai per eliminare tutti i libri precedentemente scaricati, questa operazione è irreversibile. Vuoi procedere?.
        /// </summary>
        public static string Message_RimuoviManuali {
            get {
                return ResourceManager.GetString("Message_RimuoviManuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile stabilire una connessione con il server..
        /// </summary>
        public static string Message_NoConnessione {
            get {
                return ResourceManager.GetString("Message_NoConnessione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile stabilire una connessione con il Play Store..
        /// </summary>
        public static string Message_NoConnessioneGooglePlayStore {
            get {
                return ResourceManager.GetString("Message_NoConnessioneGooglePlayStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non ci sono ancora manuali. Alle segreterie l&apos;invito a inserirne.
        /// </summary>
        public static string Message_NoManuali {
            get {
                return ResourceManager.GetString("Message_NoManuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non ci sono manuali ancora scaricati. In questa sezione verranno visualizzati i manuali di cui avrai scaricato i contenuti sul tuo device..
        /// </summary>
        public static string Message_NoManualiScaricati {
            get {
                return ResourceManager.GetString("Message_NoManualiScaricati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sì.
        /// </summary>
        public static string Button_SI {
            get {
                return ResourceManager.GetString("Button_SI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No.
        /// </summary>
        public static string Button_NO {
            get {
                return ResourceManager.GetString("Button_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Annulla.
        /// </summary>
        public static string Button_Annulla {
            get {
                return ResourceManager.GetString("Button_Annulla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ok.
        /// </summary>
        public static string Button_OK {
            get {
                return ResourceManager.GetString("Button_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scarica.
        /// </summary>
        public static string Button_Procedi {
            get {
                return ResourceManager.GetString("Button_Procedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chiudi.
        /// </summary>
        public static string Button_CHIUDI {
            get {
                return ResourceManager.GetString("Button_CHIUDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string Button_AggiungiSegnalibro {
            get {
                return ResourceManager.GetString("Button_AggiungiSegnalibro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rimuovi.
        /// </summary>
        public static string Button_RimuoviSegnalibro {
            get {
                return ResourceManager.GetString("Button_RimuoviSegnalibro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Segnalibri.
        /// </summary>
        public static string Button_VisualizzaSegnalibri {
            get {
                return ResourceManager.GetString("Button_VisualizzaSegnalibri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Logout.
        /// </summary>
        public static string Button_Logout {
            get {
                return ResourceManager.GetString("Button_Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a chiudi.
        /// </summary>
        public static string Button_Fine {
            get {
                return ResourceManager.GetString("Button_Fine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Galleria.
        /// </summary>
        public static string ViewTitle_Gallery {
            get {
                return ResourceManager.GetString("ViewTitle_Gallery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lista Testi.
        /// </summary>
        public static string ViewTitle_Manuali {
            get {
                return ResourceManager.GetString("ViewTitle_Manuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca il titolo localizzato dell&apos;applicazione.
        /// </summary>
        public static string Title_AIMS {
            get {
                return ResourceManager.GetString("Title_AIMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Risultato ricerca.
        /// </summary>
        public static string Title_Ricerca {
            get {
                return ResourceManager.GetString("Title_Ricerca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione.
        /// </summary>
        public static string Title_Elimina {
            get {
                return ResourceManager.GetString("Title_Elimina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cerca.
        /// </summary>
        public static string Title_Cerca {
            get {
                return ResourceManager.GetString("Title_Cerca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Indice.
        /// </summary>
        public static string Title_Indice {
            get {
                return ResourceManager.GetString("Title_Indice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Segnalibri.
        /// </summary>
        public static string Title_Segnalibri {
            get {
                return ResourceManager.GetString("Title_Segnalibri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attendere....
        /// </summary>
        public static string Title_Attendere {
            get {
                return ResourceManager.GetString("Title_Attendere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pagina.
        /// </summary>
        public static string Label_Pagina {
            get {
                return ResourceManager.GetString("Label_Pagina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero Pagine.
        /// </summary>
        public static string Label_NumeroPagine {
            get {
                return ResourceManager.GetString("Label_NumeroPagine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Risultati.
        /// </summary>
        public static string Label_Occorrenze {
            get {
                return ResourceManager.GetString("Label_Occorrenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gratis.
        /// </summary>
        public static string Label_Gratis {
            get {
                return ResourceManager.GetString("Label_Gratis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Acquistato.
        /// </summary>
        public static string Label_Acquistato {
            get {
                return ResourceManager.GetString("Label_Acquistato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scaricato.
        /// </summary>
        public static string Label_Scaricato {
            get {
                return ResourceManager.GetString("Label_Scaricato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non disponibile.
        /// </summary>
        public static string Label_NonDisponibile {
            get {
                return ResourceManager.GetString("Label_NonDisponibile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data.
        /// </summary>
        public static string Label_Data {
            get {
                return ResourceManager.GetString("Label_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca il titolo localizzato dei messaggi di avviso.
        /// </summary>
        public static string AttenzioneTitleMessage {
            get {
                return ResourceManager.GetString("AttenzioneTitleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca il messaggio localizzato che spiega come richiedere le credenziali di accesso.
        /// </summary>
        public static string LoginMessage {
            get {
                return ResourceManager.GetString("LoginMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire un email..
        /// </summary>
        public static string LoginErrorEmailEmpty {
            get {
                return ResourceManager.GetString("LoginErrorEmailEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire la password..
        /// </summary>
        public static string LoginErrorPasswordEmpty {
            get {
                return ResourceManager.GetString("LoginErrorPasswordEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Credenziali non valide..
        /// </summary>
        public static string LoginErrorMessage {
            get {
                return ResourceManager.GetString("LoginErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile stabilire una connessione con il server..
        /// </summary>
        public static string ServerErrorMessage {
            get {
                return ResourceManager.GetString("ServerErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione.
        /// </summary>
        public static string ErroreTitleMessage {
            get {
                return ResourceManager.GetString("ErroreTitleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Memoria piena, liberare spazio nel device e riprovare..
        /// </summary>
        public static string ErroreOOMMessage {
            get {
                return ResourceManager.GetString("ErroreOOMMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Si è verificato un errore generico. Memoria piena, liberare spazio nel device e riprovare..
        /// </summary>
        public static string ErroreGenericMesssage {
            get {
                return ResourceManager.GetString("ErroreGenericMesssage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a {0}#{1}.
        /// </summary>
        public static string KeyServiceFormat {
            get {
                return ResourceManager.GetString("KeyServiceFormat", resourceCulture);
            }
        }
    }
}
