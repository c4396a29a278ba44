/*
 * One search hit built by Page.SearchInPage. It holds the text from the first match, a one-based
 * page number and the match count, and ToString formats all three.
 */
namespace AlvaDex
{
    public class Word
    {
        public string Text;

        public int Page;

        public int Occurrences;

        public Word(string text, int page, int occurrences)
        {
            Text = text;
            Page = page;
            Occurrences = occurrences;
        }

        public override string ToString()
        {
            return string.Format("Testo: {0} Pagina: {1} Occorrenze: {2}", Text, Page, Occurrences);
        }
    }
}
