/*
 * xUnit checks on AlvaDex's model and helper rules; each test builds its own objects, so none
 * depends on another's state.
 */
using System.Collections.Generic;
using AlvaDex;
using AlvaDex.Model;
using Xunit;

namespace AlvaDex.Tests
{
    public class CoreRulesTests
    {
        /// <summary>
        /// Gives each page its zero-based index, which Search is expected to report plus one.
        /// </summary>
        private static Manuale ManualeWithPages(params string[] texts)
        {
            var pages = new List<Page>();
            for (int i = 0; i < texts.Length; i++)
                pages.Add(new Page(texts[i], i));
            return new Manuale { PagesList = pages };
        }

        [Fact]
        public void Search_IgnoresCase_CountsOccurrences_AndReportsPagePlusOne()
        {
            // Page 0 has no match, page 1 has two in different case and page 2 has one
            // mid-sentence, so two hits are expected, on pages 2 and 3.
            var manuale = ManualeWithPages("Nothing here", "Motore e MOTORE", "il motore gira");

            var words = manuale.Search("motore");

            Assert.Equal(2, words.Count);
            Assert.Equal(2, words[0].Page);
            Assert.Equal(2, words[0].Occurrences);
            Assert.Equal("Motore e MOTORE", words[0].Text);
            Assert.Equal(3, words[1].Page);
            // The snippet for the last page starts at the match, so "il " is left out.
            Assert.Equal("motore gira", words[1].Text);
            // Search keeps its result as Words, the very same list instance.
            Assert.Same(words, manuale.Words);
        }

        [Fact]
        public void Search_TermWithRegexCharacters_MatchesLiterally()
        {
            var manuale = ManualeWithPages("costo (c.a.) 10$", "costo ca 10");

            // Parentheses and dots count as text: only page 1 holds the literal "(c.a.)", and the
            // second page's "ca" does not match.
            var words = manuale.Search("(c.a.)");

            Assert.Single(words);
            Assert.Equal(1, words[0].Page);
            // As a pattern, "c.a.*" would match "c.a" on page 1, so an empty result shows the term
            // is matched literally.
            Assert.Empty(manuale.Search("c.a.*"));
        }

        [Fact]
        public void Prezzo_FreeShowsGratis_PricedShowsItalianCurrency()
        {
            // Gratuito "1" wins over a price of 9 and gives "Gratis".
            Assert.Equal("Gratis", new Manuale { Gratuito = "1", PrezzoIvato = 9m }.GetPrezzo());
            // 12.5 shows with a comma and two decimals before the euro sign.
            Assert.Equal("12,50 €", new Manuale { PrezzoIvato = 12.5m }.GetPrezzo());
        }

        [Fact]
        public void Gratis_OnlyZeroOrEmptyIsNotFree()
        {
            // A Manuale with Gratuito unset is not free, like "0"; only "1" is checked as free.
            Assert.False(new Manuale().Gratis);
            Assert.False(new Manuale { Gratuito = "0" }.Gratis);
            Assert.True(new Manuale { Gratuito = "1" }.Gratis);
        }

        [Fact]
        public void TagsList_ManualTagsThenCategoryTags_Untrimmed()
        {
            var manuale = new Manuale { Tags = "a, b", CategoriaManualeTags = "c" };

            // Tags split at commas without trimming keep the leading space of " b", and category
            // tags come after the manual's own.
            Assert.Equal(new[] { "a", " b", "c" }, manuale.GetTagsList());
            // Both tag fields unset give an empty list, not an error.
            Assert.Empty(new Manuale().GetTagsList());
        }

        [Fact]
        public void BookMark_Json_RoundTripsAndToleratesNullEmptyAndBadInput()
        {
            var list = new List<BookMark> { new BookMark { IdManuale = 3, Page = 4, Description = "Capitolo" } };

            var back = BookMark.FromJson(BookMark.ToJson(list));

            Assert.Equal(4, Assert.Single(back).Page);
            // A null list serializes to an empty string.
            Assert.Equal("", BookMark.ToJson(null));
            Assert.Empty(BookMark.FromJson(null));
            Assert.Empty(BookMark.FromJson(""));
            // Null, empty or malformed JSON all give an empty list rather than an exception.
            Assert.Empty(BookMark.FromJson("{not json"));
        }

        [Fact]
        public void Manuale_Json_RoundTripKeepsTheImageUrl()
        {
            var manuale = new Manuale { Immagine = "images/motore_diesel.png" };

            Assert.Equal(manuale.Immagine, Manuale.FromJson(manuale.ToJson()).Immagine);
        }

        [Fact]
        public void Base64_RoundTripsUtf8()
        {
            // The è takes two UTF-8 bytes, so six bytes become eight Base64 characters.
            Assert.Equal("Y2FmZsOo", Funzioni.Base64Encode("caffè"));
            Assert.Equal("caffè", Funzioni.Base64Decode("Y2FmZsOo"));
        }

        [Fact]
        public void GetMD5_IsLowercaseHexDigest()
        {
            // Expects the 32-character lowercase hex form of the digest.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CryptHelper.GetMD5("abc"));
        }

        [Fact]
        public void Res_StringsComeFromTheEmbeddedResources()
        {
            Assert.Equal("{0}#{1}", Res.KeyServiceFormat);
            Assert.Equal("Compilare tutti i campi obbligatori", Res.Message_CampiObbligatori);
        }
    }
}
