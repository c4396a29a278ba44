/*
 * Models for quiz questions: each question holds its numbered answers and optional images, and
 * each answer has a flag that marks whether it is correct.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlvaDex.Model
{
    public class rispostaSim
    {
        public int numero { get; set; }
        public string descrizione { get; set; }
        public bool corretta { get; set; }

        /// <summary>
        /// The selection and confirmation flags are left out of JSON, so they exist only in memory
        /// and reset to false whenever a question is deserialized.
        /// </summary>
        [JsonIgnore]
        public bool selezionata { get; set; }
        [JsonIgnore]
        public bool confermata { get; set; }
    }

    public class immagineSim
    {
        public string descrizione { get; set; }
        public string immagine { get; set; }
    }

    public class domandaSim
    {
        public int id { get; set; }
        public int numero { get; set; }
        public string descrizione { get; set; }
        public string materia { get; set; }
        public string commento { get; set; }
        public List<rispostaSim> risposte { get; set; }
        public List<immagineSim> immagini { get; set; }

    }
}
