using Stubs;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EstractorApp.Tests
{
    /// <summary>
    /// The main window as Program creates it, pointed by App.config at the stand-in on port 5081.
    /// </summary>
    public class FrmMainTests
    {
        static FrmMainTests()
        {
            // A static constructor runs once before the first test of the class, so only one
            // listener binds the port.
            Server.Avvia(5081);
        }

        public FrmMainTests()
        {
            // xUnit builds a new instance for every test, so each starts with no saved searches or
            // listings; File.Delete does nothing when the file is missing.
            File.Delete(ConfigurationManager.AppSettings["Database"]);
            // Also removes LiteDB's log file: with a Database setting of x.db, ChangeExtension
            // with null gives x and the name becomes x-log.db.
            File.Delete(Path.ChangeExtension(ConfigurationManager.AppSettings["Database"], null) + "-log.db");
        }

        /// <summary>
        /// Single throws when no control or more than one has that name, so a renamed control fails
        /// the test at once.
        /// </summary>
        private static T Trova<T>(Form frm, string nome) where T : Control => (T)frm.Controls.Find(nome, true).Single();

        private static FrmMain Apri()
        {
            var frm = new FrmMain();
            // Showing the form raises Load, which reads the saved searches from the database.
            frm.Show();
            return frm;
        }

        private static void Salva(FrmMain frm, string testo)
        {
            Trova<TextBox>(frm, "txtFiltro").Text = testo;
            Trova<Button>(frm, "btnSalva").PerformClick();
        }

        private static void Avvia(FrmMain frm)
        {
            var avvia = Trova<Button>(frm, "btnAvvia");
            avvia.PerformClick();
            // Enabled goes back to true only after Cerca has returned, so this marks the end of
            // the run.
            Ui.Attendi(() => avvia.Enabled);
        }

        [Fact]
        public void SalvaRicerca_UnRecordPerTesto_NienteSeVuoto() => Ui.Esegui(() =>
        {
            var frm = Apri();
            Salva(frm, "idraulici");
            // A second save of the same text and a blank one must not add items.
            Salva(frm, "idraulici");
            Salva(frm, "  ");
            Assert.Equal(new[] { "idraulici" }, Trova<CheckedListBox>(frm, "chkFiltri").CheckedItems.Cast<string>());
            // Closing disposes the database before the second form opens its own connection to the
            // same file.
            frm.Close();

            frm = Apri();
            // After reopening, the list comes only from the database.
            Assert.Equal(new[] { "idraulici" }, Trova<CheckedListBox>(frm, "chkFiltri").Items.Cast<string>());
            frm.Close();
        });

        [Fact]
        public void CercaLocalita_RiempieLaListaOSegnalaNessuna() => Ui.Esegui(() =>
        {
            var frm = Apri();
            var localita = Trova<ComboBox>(frm, "cmbLocalita");
            localita.Text = "fi";
            Trova<Button>(frm, "btnCercaLocalita").PerformClick();
            Assert.Equal(new[] { "Firenze", "Fiesole", "Firenzuola" }, localita.Items.Cast<string>());
            Assert.Equal("Firenze", localita.Text);

            localita.Text = "zzz";
            Trova<Button>(frm, "btnCercaLocalita").PerformClick();
            Assert.StartsWith("Nessuna località", Trova<Label>(frm, "lblStato").Text);
            frm.Close();
        });

        [Fact]
        public void Avvia_SalvaTutteLePagine_SenzaDoppioni() => Ui.Esegui(() =>
        {
            var frm = Apri();
            var stato = Trova<Label>(frm, "lblStato");
            Trova<ComboBox>(frm, "cmbLocalita").Text = "Firenze";
            Avvia(frm);
            // No search is checked yet, so the handler stops at validation and runs nothing.
            Assert.StartsWith("Spuntare", stato.Text);

            Salva(frm, "idraul");
            Avvia(frm);
            Assert.Equal("Contatti in archivio: 4", stato.Text);
            Avvia(frm);
            // A second run of the same search upserts the same ids, so the count stays the same.
            Assert.Equal("Contatti in archivio: 4", stato.Text);
            var contatti = Trova<ListBox>(frm, "lstContatti").Items;
            Assert.Equal(6, contatti.Count);
            Assert.Equal("Pronto Intervento Casa", contatti[0]);
            frm.Close();
        });

        [Fact]
        public void Esporta_ConEMailDalWeb() => Ui.Esegui(() =>
        {
            var frm = Apri();
            Salva(frm, "idraul");
            Trova<ComboBox>(frm, "cmbLocalita").Text = "Firenze";
            Avvia(frm);
            Trova<CheckBox>(frm, "chkEMailWeb").Checked = true;
            var file = Path.GetTempFileName();
            Ui.ConfermaCampi(campi => Ui.Scegli(campi, "Ragione Sociale", "EMail da WEB"));
            // Calls Esporta directly, skipping the save dialog.
            frm.Esporta(file, true);
            frm.Close();

            var righe = File.ReadAllLines(file);
            Assert.Equal("Ragione Sociale;EMail da WEB;", righe[0]);
            Assert.Contains("Idraulica Bianchi S.r.l.;info@idraulicabianchi.it,assistenza@idraulicabianchi.it;", righe);
            // A listing with no web site link gets an empty e-mail field.
            Assert.Contains("Termoidraulica Galli;;", righe);
        });
    }
}
