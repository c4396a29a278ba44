using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Graphics;
using AlvaDex.Droid.Utility;
using AlvaDex.Model;
using AlvaDex.Servizi;
using Xfinium.Pdf;
using Xfinium.Pdf.Content;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Rendering;

namespace AlvaDex.Droid.Manager {

    /// <summary>
    /// Loads a manual either from its cached JSON or from the full PDF in the app data folder.
    /// Document is only opened when no usable JSON exists, so members that read Document work only
    /// on a first load.
    /// </summary>
    public class PDFManager {
        PdfFixedDocument Document;
        bool ManualExists;
        public Manuale Manuale { get; set; }
        string FileName { get; set; }

        //con il metodo Create rendiamo il costruttore asincrono;
        public static async Task<PDFManager> Create(Manuale manuale) {
            // The constructor does file I/O and PDF parsing, so construction and first-time
            // processing run off the calling thread.
            return await Task.Run(async () => {
                PDFManager pdfManager = new PDFManager(manuale);
                // A manual restored from JSON skips all processing; page text, single-page files
                // and the index come from the cache. A manual the constructor could not open (null
                // Manuale) is skipped too.
                if (!pdfManager.ManualExists && pdfManager.Manuale != null) {
                    //carica dettagli paginaLista
                    await pdfManager.GetStringContentAsync(pdfManager.Document);
                    //crea PDF singole pagine per poter utilizzare la funzione di evidenziazione
                    await pdfManager.CreateMultiplePdfPagesAsync();

                    //ottenimento del manuale dal server
                    await pdfManager.GetManualeAsync();

                    // salva json del manuale in locale
                    pdfManager.SaveJsonBookFile();
                }

                // If the constructor caught an exception, the instance is still returned, possibly
                // with a null Manuale.
                return pdfManager;
            });
        }

        /// <summary>
        /// Exceptions are logged, not rethrown, so callers must check Manuale before using it.
        /// </summary>
        public PDFManager(Manuale manuale) {
            try {
                FileName = manuale.FileManualeNome;

                //cerchiamo prima il file json per utilizzare quello
                var pathjson = Path.Combine(Path.Combine(GetDocumentsDirectory(), FileName), FileName + ".json");
                // The JSON lives inside the per-manual folder, which is created only while
                // splitting pages; before that this check always fails.
                if (File.Exists(pathjson)) {
                    var byteJson = File.ReadAllBytes(pathjson);
                    if (byteJson != null) {
                        var json = Encoding.UTF8.GetString(byteJson);
                        // An empty file is treated as no cache and falls through to opening the
                        // PDF.
                        if (!string.IsNullOrEmpty(json)) {
                            Manuale = Manuale.FromJson(json);
                            ManualExists = true;
                        }
                    }
                }

                //se non l'abbiamo istanziato creiamo il PdfFixedDocument e inizializziamo i valori principali
                if (Manuale == null) {
                    // prendiamo il PDF dalla cartella
                    Document = new PdfFixedDocument(GetPDFPath(GetDocumentsDirectory(), FileName));
                    // The page size is taken from page 0 only, so pages of another size are not
                    // reflected. A PDF with zero pages throws here and is logged.
                    if (Document != null) {
                        // The passed object itself is kept and mutated, so the caller sees the
                        // page count and size set on it.
                        Manuale = manuale;
                        Manuale.NumeroPagine = Document.Pages.Count;
                        Manuale.Width = Document.Pages[0].Width;
                        Manuale.Height = Document.Pages[0].Height;
                    }
                }
            }
            catch (Exception ex) {
                Logger.Log("XFiniumManager", ex);
            }
        }

        /// <summary>
        /// Otteniamo il manuale dal server per avere anche l'indice del manuale.
        /// </summary>
        /// <returns></returns>
        async Task GetManualeAsync() {
            // If the request gives no index, the existing IndiceManualeLista stays unchanged and
            // the JSON is still saved.
            var response = await Manuali_Services.Instance().GetManualeAsync(Manuale.id);
            if (response != null && response.content != null && response.content.IndiceManualeLista != null) {
                Manuale.IndiceManualeLista = response.content.IndiceManualeLista;
            }
        }

        #region Utilities
        /// <summary>
        /// Ottiene il path della cartella dove vengono salvati i manuali guidati
        /// </summary>
        /// <returns></returns>
        public static string GetDocumentsDirectory() {
            // The manuals live under ApplicationData, not a shared documents folder.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        }


        /// <summary>
        /// The name is given without extension; ".pdf" is always appended. Single pages pass name
        /// plus page number, for example "abc" and page 3 gives "abc3.pdf".
        /// </summary>
        public static string GetPDFPath(string directory, string filename) {
            return Path.Combine(directory, filename + ".pdf");
        }

        /// <summary>
        /// Salva il pdf byte[] in un file direttamente sul telefono 
        /// </summary>
        /// <param name="bytes">Il pdf in byte[]</param>
        /// <param name="filename">Il nome del file</param>
        public static void SavePDF(byte[] bytes, string filename) {
            // The full manual sits at the top of the data folder, while page files and JSON go
            // into a subfolder named after it.
            string path = GetPDFPath(GetDocumentsDirectory(), filename);
            try {
                if (!Directory.Exists(GetDocumentsDirectory())) {
                    Directory.CreateDirectory(GetDocumentsDirectory());
                }
                // Failures are logged and not reported, so callers cannot tell whether the file
                // was written.
                File.WriteAllBytes(path, bytes);
            }
            catch (Exception ex) {
                Logger.Log("Pdf Manager - SavePDF", ex);
            }
        }

        /// <summary>
        /// Toglie il pdf dalla cartella del manuale
        /// </summary>
        /// <returns></returns>
        public bool RemovePDF() {
            try {
                // This targets a file inside the manual's subfolder, not the full PDF that SavePDF
                // writes. File.Delete does not throw when the file is absent, so true is returned
                // even if nothing was deleted.
                var dir = Path.Combine(GetDocumentsDirectory(), FileName);
                var path = Path.Combine(dir, FileName + ".pdf");
                File.Delete(path);
                return true;
            }
            catch (Exception ex) {
                Logger.Log("RemovePDF", ex);
                return false;
            }
        }

        /// <summary>
        /// Elimina il file PDF del manuale
        /// </summary>
        /// <param name="fileName">Nome del file del manuale da eliminare.</param>
        /// <returns></returns>
        public static bool RemoveManual(string fileName) {
            try {
                // Only the top-level full PDF is removed; the per-page folder and JSON cache are
                // left in place.
                var path = GetPDFPath(GetDocumentsDirectory(), fileName);
                if (File.Exists(path)) {
                    File.Delete(path);
                    Logger.Log("RemoveManual", "File cancellati? " + File.Exists(path).ToString());
                    return true;
                }
                else {
                    Logger.Log("RemoveManual", "Non è una directory");
                    return false;
                }
            }
            catch (Exception ex) {
                Logger.Log("RemoveManual", ex);
                return false;
            }
        }

        /// <summary>
        /// Crea il file json del Manuale con i relativi campi
        /// </summary>
        /// <returns></returns>
        bool SaveJsonBookFile() {
            try {
                // The subfolder must already exist, which CreateMultiplePdfPagesAsync ensures;
                // otherwise the write throws and false is returned.
                var pathjson = Path.Combine(Path.Combine(GetDocumentsDirectory(), FileName), FileName + ".json");
                var json = Manuale.ToJson();

                byte[] encodedText = Encoding.UTF8.GetBytes(json);
                File.WriteAllBytes(pathjson, encodedText);

                return true;
            }
            catch (Exception ex) {
                Logger.Log("SaveJsonBookFile", ex);
                return false;
            }
        }

        /// <summary>
        /// Se ritrova il file del manuale in locale
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool PDFExist(string filename) {
            string path = GetPDFPath(GetDocumentsDirectory(), filename);
            return File.Exists(path);
        }
        #endregion

        /// <summary>
        /// Crea un file pdf per ogni singola pagina del documento principale per poter evidenziare le parole
        /// </summary>
        public async Task CreateMultiplePdfPagesAsync() {
            await Task.Run(() => {
                try {
                    var dir = Path.Combine(GetDocumentsDirectory(), Manuale.FileManualeNome);
                    // Splitting is skipped when the file count equals the page count. Once the
                    // JSON is saved into the same folder the count is off by one, so this check no
                    // longer matches.
                    if (Directory.Exists(dir)) {
                        var files = Directory.GetFiles(dir);
                        if (files != null && files.Length == Manuale.NumeroPagine) return;
                    }

                    for (int i = 0; i < Manuale.NumeroPagine; i++) {
                        // Called on every page; CreateDirectory does nothing when the folder
                        // already exists.
                        Directory.CreateDirectory(dir); //crea cartella con il nome del manuale
                        PdfFixedDocument nuovoDoc = new PdfFixedDocument();
                        // Pages come from Document, so this needs a manual opened from the PDF,
                        // not one restored from JSON.
                        nuovoDoc.Pages.Add(Document.Pages[i]);
                        //salva doc nella cartella precedentemente creata
                        nuovoDoc.Save(GetPDFPath(dir, Manuale.FileManualeNome + i.ToString())); 
                    }
                }
                catch (Exception ex) {
                    Logger.Log("CreateSinglePdfPage", ex);
                }
            });
        }



        /// <summary>
        /// Estraiamo il testo da una specifica pagina
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public string ExtractTextFromPage(int page) {
            try {
                // Page is a zero-based index into PagesList. When the text list is missing or its
                // length differs from NumeroPagine, an empty string is returned. An index equal to
                // Count passes this check and throws, giving "".
                if (Manuale.PagesList != null && Manuale.PagesList.Count == Manuale.NumeroPagine && Manuale.PagesList.Count >= page) {
                    return Manuale.PagesList[page].Text;
                }

                return "";
            }
            catch (Exception ex) {
                Logger.Log("ExtractTextFromPage", ex);
                return "";
            }
        }

        /// <summary>
        /// Grazie al documento PDF otteniamo la lista delle pagine (testo e parole) + indice PdfFixedDocument.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private async Task GetStringContentAsync(PdfFixedDocument document) {
            await Task.Run(() => {
                try {
                    var list = new List<Page>();
                    // Each page's text is its words joined with a leading space, for example words
                    // "a","b" give " a b". The index j stored in Page is zero-based.
                    for (int j = 0; j < document.Pages.Count; j++) {
                        var page = document.Pages[j];
                        PdfContentExtractor contentExtractor = new PdfContentExtractor(page);
                        Xfinium.Pdf.Content.PdfTextWordCollection words = contentExtractor.ExtractWords();
                        string str = "";
                        for (int i = 0; i < words.Count; i++) {
                            str += " " + words[i].Text;
                        }
                        list.Add(new Page(str, j));
                    }
                    // Assigned only after all pages succeed; if one fails, PagesList keeps its
                    // prior value.
                    Manuale.PagesList = list;
                }
                catch (Exception ex) {
                    Logger.Log("GetStringContentAsync", ex);
                }
                return;
            });
        }

        /// <summary>
        /// Ottiene l'estrazione dei dati del pdf che verrà poi trasferita in bitmap
        /// </summary>
        /// <param name="filePath">Il file da analizzare</param>
        /// <param name="withData">data viene utilizzato per dire se andremo a salvare l'immagine: con memoryStream</param>
        /// <returns></returns>
        public async Task<PdfVisualImageCollection> GetPdfVisualCollection(string filePath, bool withData = false) {
            try {
                return await Task.Run(() => {
                    var document = new PdfFixedDocument(filePath);
                    // Only the first page is read, which is intended for the single-page files.
                    PdfContentExtractor contentExtractor = new PdfContentExtractor(document.Pages[0]);
                    // withData true is needed for the images to carry data that Save can write;
                    // the listing-only call can pass false.
                    return contentExtractor.ExtractImages(withData);
                });
            }
            catch (Exception ex) {
                Logger.Log(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Ottiene il bitmap da una specifica immagine con indice dell'immagine
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nImage">Index of image</param>
        /// <returns></returns>
        public async Task<Bitmap> GetPdfVisualSingleImage(string filePath, int nImage) {
            return await Task.Run(async () => {
                try {
                    // A failure in GetPdfVisualCollection yields null, which throws here and is
                    // caught, so null is returned.
                    var visualCollection = await GetPdfVisualCollection(filePath, true);

                    //creiamo memoryStream e lo salviamo, il salvataggio viene fatto in memoryStream
                    MemoryStream memoryStream = new MemoryStream();
                    // An nImage outside the collection throws and gives a null bitmap.
                    visualCollection[nImage].Save(memoryStream, PdfVisualImageSaveFormat.Bmp);

                    //converiamo il memoryStream in array di byte e facciamo il Decode in bitmap
                    var bitmapData = memoryStream.ToArray();
                    return BitmapFactory.DecodeByteArray(bitmapData, 0, bitmapData.Length);
                }
                catch (Exception ex) {
                    Logger.Log(ex.Message);
                    return null;
                }
            });
        }

        /// <summary>
        /// Ottiene il bitmap di tutte le immagini
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public async Task<List<Bitmap>> GetPdfVisualImage(string filePath) {
            return await Task.Run(async () => {
                try {
                    var res = new List<Bitmap>();

                    // Any failure discards bitmaps already decoded and returns an empty list.
                    var visualCollection = await GetPdfVisualCollection(filePath, true);
                    for (int i = 0; i < visualCollection.Count; i++) {
                        //creiamo memoryStream e lo salviamo, il salvataggio viene fatto in memoryStream
                        var visual = visualCollection[i];
                        MemoryStream memoryStream = new MemoryStream();
                        visual.Save(memoryStream, PdfVisualImageSaveFormat.Bmp);

                        //converiamo il memoryStream in array di byte e facciamo il Decode in bitmap
                        var bitmapData = memoryStream.ToArray();
                        var image = BitmapFactory.DecodeByteArray(bitmapData, 0, bitmapData.Length);
                        res.Add(image);
                    }

                    return res;
                }
                catch (Exception ex) {
                    Logger.Log(ex.Message);
                    return new List<Bitmap>();
                }
            });
        }

        /// <summary>
        /// Ottiene i punti PdfPoint[] del testo ricercato
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="page"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public static List<PdfPoint[]> GetHighlight(string filename, int page, string searchText) {
            var listCorner = new List<PdfPoint[]>();

            // Page is the same zero-based index used when splitting, so it must match the file
            // name numbering.
            var path = GetPDFPath(Path.Combine(GetDocumentsDirectory(), filename), filename + page.ToString());
            PdfFixedDocument Document = new PdfFixedDocument(path);
            PdfContentExtractor contentExtractor = new PdfContentExtractor(Document.Pages[0]);
            // Results are in PDF page coordinates; callers must map them to screen space
            // themselves.
            PdfTextSearchResultCollection searchResults = contentExtractor.SearchText(searchText, PdfTextSearchOptions.None);
            for (int i = 0; i < searchResults.Count; i++) {
                PdfTextFragmentCollection fragments = searchResults[i].TextFragments;
                for (int k = 0; k < fragments.Count; k++) {
                    listCorner.Add(fragments[k].FragmentCorners);
                }
            }

            return listCorner;
        }

        public static void SetHighlight(string filename, int page, string searchText) {
            var path = GetPDFPath(Path.Combine(GetDocumentsDirectory(), filename), filename + page.ToString());
            // The stream is closed before saving, after the document has been loaded from it.
            FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

            //create and open the input document and check if document is not password-protected
            PdfFixedDocument Document = new PdfFixedDocument(stream);
            PdfContentExtractor contentExtractor = new PdfContentExtractor(Document.Pages[0]);
            PdfTextSearchResultCollection searchResults = contentExtractor.SearchText(searchText, PdfTextSearchOptions.None);

            PdfPen pen = new PdfPen(PdfRgbColor.OrangeRed, 1);

            for (int i = 0; i < searchResults.Count; i++) {
                PdfTextFragmentCollection fragments = searchResults[i].TextFragments;
                for (int k = 0; k < fragments.Count; k++) {
                    PdfPath pdfPath = new PdfPath();
                    // Each fragment has four corners, drawn in order as a closed outline rather
                    // than a fill.
                    pdfPath.StartSubpath(fragments[k].FragmentCorners[0].X, fragments[k].FragmentCorners[0].Y);
                    pdfPath.AddLineTo(fragments[k].FragmentCorners[1].X, fragments[k].FragmentCorners[1].Y);
                    pdfPath.AddLineTo(fragments[k].FragmentCorners[2].X, fragments[k].FragmentCorners[2].Y);
                    pdfPath.AddLineTo(fragments[k].FragmentCorners[3].X, fragments[k].FragmentCorners[3].Y);
                    pdfPath.CloseSubpath();
                    Document.Pages[0].Graphics.DrawPath(pen, pdfPath);
                }
            }

            stream.Close();

            // The highlighted page is saved as "abc/abc.pdf" in the subfolder, not over the page
            // file, so repeated calls replace the previous highlight instead of accumulating.
            path = GetPDFPath(Path.Combine(GetDocumentsDirectory(), filename), filename);
            Document.Save(path);
        }
    }
}
