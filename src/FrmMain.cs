/*
 * Keeps saved search texts and every listing downloaded from the directory in one LiteDB file, and
 * exports those listings. Saving a text adds it to the checked list, and the locality lookup fills
 * the combo. Avvia then walks every result page for each checked text in that locality on a worker
 * thread, upserting each page into the ContattiPG collection. The export buttons read the whole
 * collection back, convert each document to a Contatto, can add addresses scraped from each
 * listing's link, and pass the list to EsportaXlsx. The database is opened with the form and
 * disposed when it closes.
 */
using EstractorApp.Lib;
using LiteDB;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EstractorApp
{
    /// <summary>
    /// Main window: saved searches, locality lookup, search into the local database and export.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Also the base URI against which the relative next-page paths returned by the search are
        /// resolved.
        /// </summary>
        private readonly string urlRicerca = ConfigurationManager.AppSettings["UrlRicerca"];
        private readonly string urlLocalita = ConfigurationManager.AppSettings["UrlLocalita"];
        /// <summary>
        /// One connection shared by the UI thread and the worker running Cerca; it is disposed in
        /// FrmMain_FormClosed, so searches and exports need the form still open.
        /// </summary>
        private readonly LiteDatabase db = new(ConfigurationManager.AppSettings["Database"]);

        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Fills the list from the database each time the form loads, so saved searches survive
            // a restart.
            chkFiltri.AdditemRangeAsync(db.GetCollection<Filtro>().FindAll().Select(f => f.Testo).ToArray());
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            db.Dispose();
        }

        /// <summary>
        /// Blocks the calling thread until the whole body is read as UTF-8 text; HTTP and network
        /// failures surface as WebException, which the callers catch.
        /// </summary>
        private static string Scarica(string url)
        {
            using var client = new WebClient { Encoding = Encoding.UTF8 };
            return client.DownloadString(url);
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            var testo = txtFiltro.Text.Trim();
            // Whitespace-only input trims to empty and is ignored, and the text box keeps what was
            // typed.
            if (testo == "")
            {
                return;
            }
            // Upsert answers true only for a new record, so a text saved again adds no list item.
            if (db.GetCollection<Filtro>().Upsert(new Filtro { Testo = testo }))
            {
                // Items.Add returns the new item's index, which is used to check it at once so the
                // new search is included in the next run.
                chkFiltri.SetItemChecked(chkFiltri.Items.Add(testo), true);
            }
            txtFiltro.Clear();
        }

        private void btnCercaLocalita_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs on the UI thread, so the window does not respond until the lookup answers.
                var localita = JsonConvert.DeserializeObject<Località>(Scarica($"{urlLocalita}?q={Uri.EscapeDataString(cmbLocalita.Text)}"));
                // On no match the combo keeps its previous items and the typed text.
                if (localita.r.Length == 0)
                {
                    lblStato.Text = $"Nessuna località trovata per \"{cmbLocalita.Text}\"";
                    return;
                }
                cmbLocalita.Items.Clear();
                cmbLocalita.Items.AddRange(localita.r.Select(c => c.com).ToArray());
                // Selecting index 0 also replaces the typed text with the first locality, so
                // typing fi gives Firenze when that is first in the answer.
                cmbLocalita.SelectedIndex = 0;
                lblStato.Text = $"Località trovate: {localita.r.Length}";
            }
            catch (WebException ex)
            {
                lblStato.Text = ex.Message;
            }
        }

        private async void btnAvvia_Click(object sender, EventArgs e)
        {
            var ricerche = chkFiltri.CheckedItems.Cast<string>().ToArray();
            var localita = cmbLocalita.Text.Trim();
            if (ricerche.Length == 0 || localita == "")
            {
                lblStato.Text = "Spuntare almeno una ricerca e indicare la località";
                return;
            }
            // The button stays disabled until Cerca returns, so a second click can't start another
            // run on the same collection meanwhile.
            btnAvvia.Enabled = false;
            progressBar.Value = 0;
            // Progress counts searches, not pages: Cerca increments once per search text.
            progressBar.Maximum = ricerche.Length;
            await Task.Run(() => Cerca(ricerche, localita));
            btnAvvia.Enabled = true;
        }

        /// <summary>
        /// Runs off the UI thread: stores every page of each search, one document per listing.
        /// </summary>
        private void Cerca(string[] ricerche, string localita)
        {
            var contatti = db.GetCollection<ContattiPG>();
            try
            {
                foreach (var ricerca in ricerche)
                {
                    // Both parts are escaped as single path segments, so spaces become %20 and a
                    // slash in a text can't add a segment.
                    var url = $"{urlRicerca}/{Uri.EscapeDataString(ricerca)}/{Uri.EscapeDataString(localita)}";
                    while (url != null)
                    {
                        var risultato = JsonConvert.DeserializeObject<ResultPG>(Scarica(url));
                        var pagina = risultato.list.OutDati.Base.results;
                        // Upsert inserts or replaces each listing by its id, so rerunning a search
                        // stores no duplicates, while lstContatti still gets every name again.
                        contatti.Upsert(pagina);
                        foreach (var contatto in pagina)
                        {
                            lstContatti.AdditemAsync(contatto.ds_ragsoc);
                        }
                        var pagination = risultato.list.pagination;
                        lblStato.TextAsync($"{ricerca} - {localita}: pagina {pagination.currentPage} di {pagination.numPages}");
                        url = string.IsNullOrEmpty(pagination.nextPagePath) ? null : new Uri(new Uri(urlRicerca), pagination.nextPagePath).AbsoluteUri;
                    }
                    progressBar.IncrementAsync(1);
                }
                // Counts the whole collection, so listings from earlier runs and other searches
                // are included.
                lblStato.TextAsync($"Contatti in archivio: {contatti.Count()}");
            }
            catch (WebException ex)
            {
                // A failed download stops all remaining searches; pages already upserted stay in
                // the database.
                lblStato.TextAsync(ex.Message);
            }
        }

        private void btnEsportaExcel_Click(object sender, EventArgs e)
        {
            using var dialogo = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = "Contatti.xlsx" };
            if (dialogo.ShowDialog(this) == DialogResult.OK)
            {
                // Cancelling the dialog exports nothing.
                Esporta(dialogo.FileName, false);
            }
        }

        private void btnEsportaCsv_Click(object sender, EventArgs e)
        {
            using var dialogo = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "Contatti.csv" };
            if (dialogo.ShowDialog(this) == DialogResult.OK)
            {
                Esporta(dialogo.FileName, true);
            }
        }

        internal void Esporta(string nomeFile, bool csv)
        {
            // Every stored listing is exported, whatever searches are currently checked.
            var contatti = db.GetCollection<ContattiPG>().FindAll().Select(c => c.ToContatto()).ToList();
            if (chkEMailWeb.Checked)
            {
                // This loop runs on the UI thread and downloads one page per listing before the
                // file is written.
                progressBar.Value = 0;
                progressBar.Maximum = contatti.Count;
                foreach (var contatto in contatti)
                {
                    // Without the check box, EMailWeb is left null on every listing.
                    contatto.EMailWeb = EMailDalWeb(contatto.Link);
                    progressBar.IncrementAsync(1);
                }
            }
            if (csv)
            {
                new EsportaXlsx().EsportaCsv(nomeFile, contatti);
            }
            else
            {
                new EsportaXlsx().Esporta(nomeFile, contatti);
            }
            // Reports the number of listings passed to the exporter, not the number of fields
            // chosen.
            lblStato.Text = $"Esportati {contatti.Count} contatti in {nomeFile}";
        }

        /// <summary>
        /// The distinct e-mail addresses in the text of the listing's web page; none when the page
        /// can't be read.
        /// </summary>
        private static string[] EMailDalWeb(string link)
        {
            try
            {
                return Regex.Matches(Scarica(link), @"[\w.+-]+@[\w-]+(\.[\w-]+)+").Cast<Match>().Select(m => m.Value).Distinct().ToArray();
            }
            catch (Exception ex) when (ex is WebException || ex is ArgumentNullException)
            {
                // A listing with no link reaches DownloadString with null, which WebClient rejects
                // with ArgumentNullException; that and a failed download both give an empty array,
                // so the export goes on.
                return new string[0];
            }
        }
    }
}
