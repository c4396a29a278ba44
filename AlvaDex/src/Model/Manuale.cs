/*
 * Models for manuals, their index entries, page highlights, bookmarks and purchase transactions,
 * read from and written to JSON with Newtonsoft.Json. Most string properties return an empty
 * string instead of null, so callers can use them without null checks. Some getters derive values:
 * the file name loses ".pdf", the image gets a base address, and Gratuito falls back to "0".
 * Manuale.Search asks each page in PagesList to add its matches to the shared Words list.
 * Bookmarks are stored as one JSON string, and any empty or broken input becomes an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace AlvaDex.Model
{
    public class Manuale
    {
        private string _gratuito;
        private string _codice;
        private string _fileManualeNome;
        private string _nome;
        private string _tags;
        private string _codiceApple;
        private string _codiceAndroid;
        /// <summary>
        /// The JSON key "Immagine" binds to this field rather than to the property, so the raw
        /// relative path is read and written while the property below adds the prefix.
        /// </summary>
        [JsonProperty("Immagine")]
        private string _immagine;
        private string _note;
        private string _descrizione;
        private string _categorieManualeNome;
        private string _categoriaManualeCodice;
        private string _categoriaManualeTags;

        /// <summary>
        /// Cache for GetTagsList; it is filled on first use and not cleared when Tags or
        /// CategoriaManualeTags change.
        /// </summary>
        private List<string> _tagsList;


        public int id { get; set; }
        public int IdFile { get; set; }
        public int IdCategoriaManuale { get; set; } 
        public int NumeroPagine { get; set; }
        public decimal PrezzoIvato { get; set; }
        public bool Acquistato { get; set; }


        public string Gratuito
        {
            // A null or empty value reads as "0", which Gratis treats as not free.
            get { return String.IsNullOrEmpty(_gratuito) ? "0" : _gratuito;}
            set { _gratuito = value; }
        }
        
        public string Codice
        {
            get {return _codice == null ? "" : _codice;}
            set { _codice = value; }
        }

        public string FileManualeNome
        {
            // Replace removes every ".pdf" in the name, not only a final extension: "guida.pdf"
            // gives "guida".
            get { return _fileManualeNome == null ? "" : _fileManualeNome.Replace(".pdf","");}
            set { _fileManualeNome = value; }
        }
        public string Nome
        {
            get { return _nome == null ? "" : _nome; }
            set { _nome = value; }
        }

        public string Tags
        {
            get { return _tags == null ? "" : _tags; }
            set { _tags = value; }
        }

        public string CodiceApple
        {
            get { return _codiceApple == null ? "" : _codiceApple; }
            set { _codiceApple = value; }
        }
        public string CodiceAndroid
        {
            get { return _codiceAndroid == null ? "" : _codiceAndroid; }
            set { _codiceAndroid = value; }
        }

        [JsonIgnore]
        public string Immagine
        {
            // The stored value is a relative path, so the getter prefixes a fixed base address;
            // null still gives "".
            get { return _immagine == null ? "" : "https://www.manual-portal.example/"+_immagine; }
            set { _immagine = value; }
        }

        public string Note
        {
            get { return _note == null ? "" : _note; }
            set { _note = value; }
        }

        public string Descrizione
        {
            get { return _descrizione == null ? "" : _descrizione; }
            set { _descrizione = value; }
        }

        public string CategoriaManualeNome
        {
            get { return _categorieManualeNome == null ? "" : _categorieManualeNome; }
            set { _categorieManualeNome = value; }
        }
        public string CategoriaManualeCodice
        {
            get { return _categoriaManualeCodice == null ? "" : _categoriaManualeCodice; }
            set { _categoriaManualeCodice = value; }
        }
        public string CategoriaManualeTags
        {
            get { return _categoriaManualeTags == null ? "" : _categoriaManualeTags; }
            set { _categoriaManualeTags = value; }
        }


        public double Height { get; set; }
        public double Width { get; set; }

        public List<Page> PagesList { get; set; }

        public List<Word> Words { get; set; }
        public List<Indice> IndiceManualeLista { get; set; }


        /// <summary>
        /// Any Gratuito other than exactly "0" counts as free, so "1", "si" or "false" all make
        /// this true.
        /// </summary>
        public bool Gratis
        {
            get { return Gratuito.Equals("0") ? false : true; }
        }
        
        /// <summary>
        /// Merges the manual's own tags with its category tags, split on commas with no trimming,
        /// so "a, b" yields "a" and " b". Duplicates are kept. A non-empty result is cached, while
        /// an empty result is rebuilt on each call.
        /// </summary>
        public List<string> GetTagsList()
        {
            if(_tagsList != null && _tagsList.Count > 0) return _tagsList;
            _tagsList = new List<string>();
            if(!String.IsNullOrEmpty(Tags)) _tagsList.AddRange(Tags.Split(',').ToList());
            if(!String.IsNullOrEmpty(CategoriaManualeTags)) _tagsList.AddRange(CategoriaManualeTags.Split(',').ToList());

            return _tagsList;
        } 

        public string GetPrezzo()
        {
            if(Gratis) return "Gratis";
            // Formats with the Italian currency format whatever the device culture, so 12.5
            // becomes "12,50 €".
            return PrezzoIvato.ToString("C", new CultureInfo("it-IT"));
        } 


        /// <summary>
        /// PagesList must be set before calling. Words is replaced on every call, so results from
        /// an earlier search are dropped. Each page appends its own matches to the same list, in
        /// page order.
        /// </summary>
        public List<Word> Search(string text)
        {
            Words = new List<Word>();
            for (int i = 0; i < PagesList.Count; i++)
            {
                PagesList[i].SearchInPage(Words, text);


            }
            return Words;
        }

        public static Manuale FromJson(string json)
        {
            try
            {
                // Errors are logged and null is returned, so callers must check for null rather
                // than catch.
                return JsonConvert.DeserializeObject<Manuale>(json);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
                return null;
            }
        }

        public string ToJson()
        {
            try
            {
                // Serialization goes through the getters, so the JSON holds the derived values
                // (name without ".pdf", "0" for Gratuito); the image keeps its relative path.
                return JsonConvert.SerializeObject(this);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
                return null;
            }
        }
    }


    public class Indice
    {
        private string _nome;
        private string _tags;
        private string _descrizione;
        private string _note;

        public int id { get; set; }
        public int IdManuale { get; set; }
        public int NumeroPagina { get; set; }
        public int published { get; set; }
        public int ordering { get; set; }

        public string Nome
        {
            get { return _nome == null ? "" : _nome; }
            set { _nome = value; }
        }

        public string Tags
        {
            get { return _tags == null ? "" : _tags; }
            set { _tags = value; }
        }

        public string Descrizione
        {
            get { return _descrizione == null ? "" : _descrizione; }
            set { _descrizione = value; }
        }


        public string Note
        {
            get { return _note == null ? "" : _note; }
            set { _note = value; }
        }

        /// <summary>
        /// Builds a new list on each call with no caching. It is empty when Tags is empty, and its
        /// items are not trimmed.
        /// </summary>
        public List<string> GetTags()
        {
            List<string> lista = new List<string>();
            if (!String.IsNullOrEmpty(Tags)) lista = Tags.Split(',').ToList();
            return lista;
        }

    }

    /// <summary>
    /// Carries the page size along with the points, so the points can be read against the size of
    /// the page they were taken from.
    /// </summary>
    public class Highlight<T> where T : class
    {
        public int Page { get; set; }
        public List<T> Points { get; set; }
        public double PageHeight { get; set; }
        public double PageWidth { get; set; }
    }


    public class BookMark
    {
        public int IdManuale {get; set;}
        public int Page { get; set; }
        public string Description { get; set; }
        public DateTime Data { get; set; }

        public static List<BookMark> FromJson(string json)
        {
            try
            {
                // Null or empty input gives an empty list instead of an error, which matches the
                // "" that ToJson writes for a null list.
                if (String.IsNullOrEmpty(json)) return new List<BookMark>();
                return JsonConvert.DeserializeObject<List<BookMark>>(json);
            }
            catch (Exception e)
            {
                // A malformed string is logged and treated as having no bookmarks, so stored data
                // that cannot be read does not stop the caller.
                Logger.Log(e.Message);
                return new List<BookMark>();
            }
        }

        public static string ToJson(List<BookMark> list)
        {
            try
            {
                // A null list is written as "", and FromJson reads that back as an empty list.
                if (list == null) return "";
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
                return "";
            }
        }

    }
    
    
    
    public class Transazione
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
        public int IdUtente { get; set; }
        public int IdManuale { get; set; }
        public float Importo { get; set; }
        public string CodiceTransazione { get; set; }
        public string CodiceConferma { get; set; }
        public DateTime DataInizioTransazione { get; set; }
        public DateTime DataFineTransazione { get; set; }
     
    }
}
