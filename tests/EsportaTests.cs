/*
 * Checks that EsportaXlsx writes the chosen fields, in the picker list's order, for both Excel and
 * CSV. Two listings are built from ContattiPG through ToContatto: one with two phones, an address,
 * a link, a web address and a company name holding both a quote and a semicolon, and one with
 * almost nothing, so empty values are covered too.
 */
using EstractorApp.Lib;
using NPOI.XSSF.UserModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace EstractorApp.Tests
{
    public class EsportaTests
    {
        private readonly List<Contatto> contatti = new[]
        {
            new ContattiPG
            {
                cd_id_sede = "A1", ds_cat = "Idraulici", ds_ragsoc = "Rossi \"Il Tubo\"; impianti", ds_comune_ita = "Firenze",
                ds_ls_telefoni = new[] { "055 1", "333 2" }, ds_ls_email = new[] { "a@rossi.it" },
                links = new Links { multilinks = new[] { new Multilink { url = "http://localhost/sito/A1" } } }
            },
            new ContattiPG { cd_id_sede = "B2", ds_cat = "Elettricisti", ds_ragsoc = "Bianchi", ds_comune_ita = "Prato" }
        }.Select(c => c.ToContatto()).ToList();

        public EsportaTests()
        {
            // Set per test instance so the combined e-mail column has two sources to join.
            contatti[0].EMailWeb = new[] { "web@rossi.it" };
        }

        [Fact]
        public void Excel_TuttiICampi()
        {
            var file = Path.GetTempFileName();
            Ui.Esegui(() =>
            {
                Ui.ConfermaCampi();
                new EsportaXlsx().Esporta(file, contatti);
            });

            using var workbook = new XSSFWorkbook(file);
            var sheet = workbook.GetSheet("Contatti");
            var intestazione = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
            // The combined field's header is EMail +, not its full picker label.
            Assert.Equal(new[] { "Categoria", "P.IVA", "Ragione Sociale", "Indirizzo", "CAP", "Comune", "Prov.", "Regione", "Long", "Lat",
                "Telefono", "Fax", "WhatsApp", "Link", "EMail", "EMail da WEB", "EMail +" }, intestazione);
            // LastRowNum is zero-based: a header plus two listings gives 2.
            Assert.Equal(2, sheet.LastRowNum);
            // Looks columns up by header text, so the asserts don't depend on column positions.
            string Cella(int riga, string campo) => sheet.GetRow(riga).GetCell(intestazione.IndexOf(campo)).ToString();
            Assert.Equal("Rossi \"Il Tubo\"; impianti", Cella(1, "Ragione Sociale"));
            // Lists are joined with a bare comma.
            Assert.Equal("055 1,333 2", Cella(1, "Telefono"));
            Assert.Equal("http://localhost/sito/A1", Cella(1, "Link"));
            Assert.Equal("a@rossi.it,web@rossi.it", Cella(1, "EMail +"));
            Assert.Equal("Bianchi", Cella(2, "Ragione Sociale"));
            Assert.Equal("", Cella(2, "Telefono"));
        }

        [Fact]
        public void Csv_DelimitaIValoriConSeparatoreOVirgolette()
        {
            var file = Path.GetTempFileName();
            Ui.Esegui(() =>
            {
                // The fields are picked in an order different from the file's, which follows the
                // picker list.
                Ui.ConfermaCampi(campi => Ui.Scegli(campi, "Ragione Sociale", "Categoria", "EMail + Email da WEB"));
                new EsportaXlsx().EsportaCsv(file, contatti);
            });

            var testo = File.ReadAllText(file);
            // Every line ends with a separator and CRLF; the value holding ; and quotes is wrapped
            // in quotes with its inner quotes doubled, and the combined header is EMail+ without
            // the space used in Excel.
            Assert.Equal("Categoria;Ragione Sociale;EMail+;\r\n"
                + "Idraulici;\"Rossi \"\"Il Tubo\"\"; impianti\";a@rossi.it,web@rossi.it;\r\n"
                + "Elettricisti;Bianchi;;\r\n", testo);
            // The file starts with the UTF-8 byte order mark.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(file).Take(3));
        }
    }
}
