/*
 * Holds one page of text and searches it without regard to case. When the searched text occurs, a
 * Word is added to the caller's list.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AlvaDex
{
    public class Page
    {
        public string Text;

        public int PageNum;

        public Page(string text, int pageNum)
        {
            Text = text;
            PageNum = pageNum;
        }

        public void SearchInPage(List<Word> words, string text)
        {
            MatchCollection mc = Regex.Matches(this.Text.ToLower(), Regex.Escape(text.ToLower()));

            if (mc.Count > 0)
                words.Add(new Word(this.Text.Substring(Text.ToLower().IndexOf(text.ToLower())), this.PageNum + 1, mc.Count));
        }
    }
}
