using Xunit;

namespace AlvaDexDroid.Tests
{
    [Collection("app")]
    public class QuizTests
    {
        public QuizTests(PortalFixture portal)
        {
        }

        [Fact]
        public void Question_AnswersPickAndConfirm_ShowRightGreenWrongRed_UnknownNumberGivesError()
        {
            using (var app = App.SignedIn("anna.bianchi@example.it", "anna123"))
            {
                var screen = app.Do("open aims://domanda/2");
                Assert.Contains("== DomandaActivity ==", screen);
                Assert.Contains("tvDomanda: \"Cosa alimenta la batteria?\"", screen);
                Assert.Contains("recyclerRisposte: 4 rows", screen);
                Assert.Contains("recyclerImmagini: 2 rows\n  [0] image photo_placeholder", screen);

                screen = app.Do("item recyclerRisposte 0", "item recyclerRisposte 2");
                Assert.Contains("[0] \"Il motorino di avviamento\"", screen);
                Assert.Contains("[2] image checkbox_checked_blue | \"Il selettore\"", screen);

                // After confirming, the correct answer 0 turns green and the wrongly picked answer
                // 2 turns red. The unpicked answer 3 shows no checkbox image.
                screen = app.Do("tap btnConferma");
                Assert.Contains("[0] image checkbox_checked_green | \"Il motorino di avviamento\"", screen);
                Assert.Contains("[2] image checkbox_checked_red | \"Il selettore\"", screen);
                Assert.Contains("[3] \"Nessuna delle precedenti\"", screen);

                // Question 99 does not exist, and the app reports it with the same dialog it uses
                // when the server cannot be reached.
                screen = app.Do("back", "open aims://domanda/99");
                Assert.Contains("-- dialog: Attenzione --\n  Impossibile stabilire una connessione con il server.", screen);
            }
        }
    }
}
