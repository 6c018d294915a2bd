/*
 * Writes a collection of Contatto records to a file, either as an .xlsx workbook through NPOI or
 * as delimited text. Both Esporta and EsportaCsv first call GetCampi, which shows a modal options
 * form and returns the field names the user ticked. Every later column decision is an exact string
 * match against that array. Columns always come out in one fixed order, whatever order the array
 * has, and the header pass and the per-record pass test the same names in the same sequence. The
 * CSV path sends each value through ToFieldCsv, which reads the two public Csv_ properties for
 * quoting and separation.
 */
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EstractorApp.Lib
{
    internal class EsportaXlsx
    {
        /// <summary>
        /// ShowDialog blocks until the options form closes. Campi is read before the form is
        /// disposed, so that read must stay ahead of Dispose. The returned array drives both export
        /// methods; a name it lacks just drops that column.
        /// </summary>
        private string[] GetCampi()
        {
            var frm = new FrmExportOptions();
            frm.ShowDialog();
            var campi = frm.Campi;
            frm.Dispose();
            return campi;
        }
        /// <summary>
        /// Builds the whole workbook in memory and opens the target file only after every row
        /// exists, so an exception while filling rows leaves any existing file at NomeFile
        /// untouched.
        /// </summary>
        public void Esporta(string NomeFile, IEnumerable<Contatto> contatti)
        {
            var campi = GetCampi();
            using var workbook = new XSSFWorkbook();
            // The workbook gets this single sheet and nothing else.
            var sheet = workbook.CreateSheet("Contatti");
            int i;
            // Next free header column. Each selected field takes the next index, so unselected
            // fields leave no gaps. Example: with only CAP and Telefono chosen, CAP lands in
            // column 0 and Telefono in column 1.
            int cell = 0;
            var row = sheet.CreateRow(0);

            // The header checks below and the data checks inside the loop must list the same names
            // in the same order, since neither pass records which column a field got. Adding,
            // removing or reordering a field in one block only puts every later data cell under
            // the wrong heading.
            if (campi.Contains("Categoria"))
            {
                row.CreateCell(cell++).SetCellValue("Categoria");
            }
            if (campi.Contains("P.IVA"))
            {
                row.CreateCell(cell++).SetCellValue("P.IVA");
            }
            if (campi.Contains("Ragione Sociale"))
            {
                row.CreateCell(cell++).SetCellValue("Ragione Sociale");
            }
            if (campi.Contains("Indirizzo"))
            {
                row.CreateCell(cell++).SetCellValue("Indirizzo");
            }
            if (campi.Contains("CAP"))
            {
                row.CreateCell(cell++).SetCellValue("CAP");
            }
            if (campi.Contains("Comune"))
            {
                row.CreateCell(cell++).SetCellValue("Comune");
            }
            if (campi.Contains("Prov."))
            {
                row.CreateCell(cell++).SetCellValue("Prov.");
            }
            if (campi.Contains("Regione"))
            {
                row.CreateCell(cell++).SetCellValue("Regione");
            }
            if (campi.Contains("Long"))
            {
                row.CreateCell(cell++).SetCellValue("Long");
            }
            if (campi.Contains("Lat"))
            {
                row.CreateCell(cell++).SetCellValue("Lat");
            }
            if (campi.Contains("Telefono"))
            {
                row.CreateCell(cell++).SetCellValue("Telefono");
            }
            if (campi.Contains("Fax"))
            {
                row.CreateCell(cell++).SetCellValue("Fax");
            }
            if (campi.Contains("WhatsApp"))
            {
                row.CreateCell(cell++).SetCellValue("WhatsApp");
            }
            if (campi.Contains("Link"))
            {
                row.CreateCell(cell++).SetCellValue("Link");
            }
            if (campi.Contains("EMail"))
            {
                row.CreateCell(cell++).SetCellValue("EMail");
            }
            if (campi.Contains("EMail da WEB"))
            {
                row.CreateCell(cell++).SetCellValue("EMail da WEB");
            }
            if (campi.Contains("EMail + Email da WEB"))
            {
                // The combined column is selected by the key "EMail + Email da WEB" but headed
                // with the shorter text "EMail +".
                row.CreateCell(cell++).SetCellValue("EMail +");
            }
            // Data rows start at 1 because row 0 holds the headers; each contact takes the next
            // row.
            i = 1;
            foreach (var contatto in contatti)
            {
                // Restarts for each row so the data cells retrace the header's column indices.
                var dataCell = 0;
                var dataRow = sheet.CreateRow(i++);
                if (campi.Contains("Categoria"))
                {
                    // Every data cell is created as a string cell.
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Categoria);
                }

                if (campi.Contains("P.IVA"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.PIva);
                }

                if (campi.Contains("Ragione Sociale"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.RagioneSociale);
                }

                if (campi.Contains("Indirizzo"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Indirizzo);
                }

                if (campi.Contains("CAP"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Cap);
                }

                if (campi.Contains("Comune"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Comune);
                }

                if (campi.Contains("Prov."))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Prov);
                }

                if (campi.Contains("Regione"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Regione);
                }

                if (campi.Contains("Long"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Long);
                }

                if (campi.Contains("Lat"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Lat);
                }

                if (campi.Contains("Telefono"))
                {
                    // A list field is joined with commas into one cell, so two numbers become
                    // "n1,n2"; a null or empty list yields an empty string.
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Telefoni != null && contatto.Telefoni.Any() ? String.Join(",", contatto.Telefoni) : "");
                }

                if (campi.Contains("Fax"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Fax != null && contatto.Fax.Any() ? String.Join(",", contatto.Fax) : "");
                }

                if (campi.Contains("WhatsApp"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Whatsapp != null && contatto.Whatsapp.Any() ? String.Join(",", contatto.Whatsapp) : "");
                }

                if (campi.Contains("Link"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.Link != null && contatto.Link.Any() ? String.Join(",", contatto.Link) : "");
                }

                if (campi.Contains("EMail"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.EMail != null && contatto.EMail.Any() ? String.Join(",", contatto.EMail) : "");
                }

                if (campi.Contains("EMail da WEB"))
                {
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(contatto.EMailWeb != null && contatto.EMailWeb.Any() ? String.Join(",", contatto.EMailWeb) : "");
                }

                if (campi.Contains("EMail + Email da WEB"))
                {
                    // Addresses from EMail come before those from EMailWeb and are not
                    // de-duplicated: EMail [a] and EMailWeb [a, b] give "a,a,b". If both are null
                    // or empty, the cell holds an empty string.
                    List<string> list = new();
                    if (contatto.EMail != null && contatto.EMail.Any())
                    {
                        list.AddRange(contatto.EMail);
                    }
                    if (contatto.EMailWeb != null && contatto.EMailWeb.Any())
                    {
                        list.AddRange(contatto.EMailWeb);
                    }
                    dataRow.CreateCell(dataCell++, NPOI.SS.UserModel.CellType.String).SetCellValue(String.Join(",", list));
                }
            }
            // FileMode.Create replaces an existing file of the same name or creates a new one.
            using var fs = new FileStream(NomeFile, FileMode.Create);
            workbook.Write(fs, false);
            fs.Dispose();

            workbook.Close();
            workbook.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Wrapped around a CSV value that needs quoting and doubled inside it; defaults to a
        /// double quote. Callers can set it before EsportaCsv.
        /// </summary>
        public string Csv_Delimitatore { get; set; } = "\"";
        /// <summary>
        /// Written after every CSV field, including the last field of each line; defaults to a
        /// semicolon.
        /// </summary>
        public string Csv_Separatore { get; set; } = ";";
        /// <summary>
        /// Writes one header line and then one line per contact through a single StreamWriter. Each
        /// line is built field by field with ToFieldCsv and ended by a separate ToFieldCsv("",
        /// true) call.
        /// </summary>
        public void EsportaCsv(string NomeFile, IEnumerable<Contatto> contatti)
        {
            var campi = GetCampi();
            // append is false, so an existing file is overwritten; Encoding.UTF8 makes the writer
            // emit a UTF-8 byte-order mark at the start.
            var sw = new StreamWriter(NomeFile, false, Encoding.UTF8);
            
            if (campi.Contains("Categoria"))
            {
                sw.Write(ToFieldCsv("Categoria", false));
            }
            if (campi.Contains("P.IVA"))
            {
                sw.Write(ToFieldCsv("P.IVA", false));
            }
            if (campi.Contains("Ragione Sociale"))
            {
                sw.Write(ToFieldCsv("Ragione Sociale", false));
            }
            if (campi.Contains("Indirizzo"))
            {
                sw.Write(ToFieldCsv("Indirizzo", false));
            }
            if (campi.Contains("CAP"))
            {
                sw.Write(ToFieldCsv("CAP", false));
            }
            if (campi.Contains("Comune"))
            {
                sw.Write(ToFieldCsv("Comune", false));
            }
            if (campi.Contains("Prov."))
            {
                sw.Write(ToFieldCsv("Prov.", false));
            }
            if (campi.Contains("Regione"))
            {
                sw.Write(ToFieldCsv("Regione", false));
            }
            if (campi.Contains("Long"))
            {
                sw.Write(ToFieldCsv("Long", false));
            }
            if (campi.Contains("Lat"))
            {
                sw.Write(ToFieldCsv("Lat", false));
            }
            if (campi.Contains("Telefono"))
            {
                sw.Write(ToFieldCsv("Telefono", false));
            }
            if (campi.Contains("Fax"))
            {
                sw.Write(ToFieldCsv("Fax", false));
            }
            if (campi.Contains("WhatsApp"))
            {
                sw.Write(ToFieldCsv("WhatsApp", false));
            }
            if (campi.Contains("Link"))
            {
                sw.Write(ToFieldCsv("Link", false));
            }
            if (campi.Contains("EMail"))
            {
                sw.Write(ToFieldCsv("EMail", false));
            }
            if (campi.Contains("EMail da WEB"))
            {
                sw.Write(ToFieldCsv("EMail da WEB", false));
            }
            if (campi.Contains("EMail + Email da WEB"))
            {
                // The header text here is "EMail+", unlike the "EMail +" used in the workbook
                // header.
                sw.Write(ToFieldCsv("EMail+", false));
            }
            // Every field already ended with the separator, so this call only adds CRLF and each
            // line keeps a trailing separator. With Categoria and CAP selected, the header is
            // "Categoria;CAP;" followed by CRLF.
            sw.Write(ToFieldCsv("", true));

            foreach (var contatto in contatti)
            {
                if (campi.Contains("Categoria"))
                {
                    // Null strings become empty strings here because ToFieldCsv calls Contains on
                    // its argument.
                    sw.Write(ToFieldCsv(contatto.Categoria??"", false));
                }

                if (campi.Contains("P.IVA"))
                {
                    sw.Write(ToFieldCsv(contatto.PIva??"", false));
                }

                if (campi.Contains("Ragione Sociale"))
                {
                    sw.Write(ToFieldCsv(contatto.RagioneSociale ?? "", false));
                }

                if (campi.Contains("Indirizzo"))
                {
                    sw.Write(ToFieldCsv(contatto.Indirizzo ?? "", false));
                }

                if (campi.Contains("CAP"))
                {
                    sw.Write(ToFieldCsv(contatto.Cap ?? "", false));
                }

                if (campi.Contains("Comune"))
                {
                    sw.Write(ToFieldCsv(contatto.Comune ?? "", false));
                }

                if (campi.Contains("Prov."))
                {
                    sw.Write(ToFieldCsv(contatto.Prov ?? "", false));
                }

                if (campi.Contains("Regione"))
                {
                    sw.Write(ToFieldCsv(contatto.Regione ?? "", false));
                }

                if (campi.Contains("Long"))
                {
                    sw.Write(ToFieldCsv(contatto.Long.ToString(), false));
                }

                if (campi.Contains("Lat"))
                {
                    sw.Write(ToFieldCsv(contatto.Lat.ToString(), false));
                }

                if (campi.Contains("Telefono"))
                {
                    // Items are joined with commas, which trigger quoting in ToFieldCsv only if
                    // Csv_Separatore or Csv_Delimitatore is a comma. With the default semicolon,
                    // "a,b" is written unquoted.
                    sw.Write(ToFieldCsv(contatto.Telefoni != null && contatto.Telefoni.Any() ? String.Join(",", contatto.Telefoni) : "", false));
                }

                if (campi.Contains("Fax"))
                {
                    sw.Write(ToFieldCsv(contatto.Fax != null && contatto.Fax.Any() ? String.Join(",", contatto.Fax) : "", false));
                }

                if (campi.Contains("WhatsApp"))
                {
                    sw.Write(ToFieldCsv(contatto.Whatsapp != null && contatto.Whatsapp.Any() ? String.Join(",", contatto.Whatsapp) : "", false));
                }

                if (campi.Contains("Link"))
                {
                    sw.Write(ToFieldCsv(contatto.Link != null && contatto.Link.Any() ? String.Join(",", contatto.Link) : "", false));
                }

                if (campi.Contains("EMail"))
                {
                    sw.Write(ToFieldCsv(contatto.EMail != null && contatto.EMail.Any() ? String.Join(",", contatto.EMail) : "", false));
                }

                if (campi.Contains("EMail da WEB"))
                {
                    sw.Write(ToFieldCsv(contatto.EMailWeb != null && contatto.EMailWeb.Any() ? String.Join(",", contatto.EMailWeb) : "", false));
                }

                if (campi.Contains("EMail + Email da WEB"))
                {
                    // Same merge as the workbook export: EMail first, then EMailWeb, duplicates
                    // kept.
                    List<string> list = new();
                    if (contatto.EMail != null && contatto.EMail.Any())
                    {
                        list.AddRange(contatto.EMail);
                    }
                    if (contatto.EMailWeb != null && contatto.EMailWeb.Any())
                    {
                        list.AddRange(contatto.EMailWeb);
                    }
                    sw.Write(ToFieldCsv(String.Join(",", list), false));
                }
                // Ends this contact's line; without it the next contact would run on in the same
                // line.
                sw.Write(ToFieldCsv("", true));
            }

            sw.Close();
        }

        /// <summary>
        /// Returns the value followed by the separator, or by CRLF when ultimo is true. A value
        /// containing the separator or the delimiter is wrapped in delimiters, with each inner
        /// delimiter doubled. With the defaults, Rossi; "Bar" becomes "Rossi; ""Bar""";
        /// </summary>
        private string ToFieldCsv(string valore, bool ultimo = false)
        {
            if (valore.Contains(Csv_Separatore) || valore.Contains(Csv_Delimitatore))
            {
                return Csv_Delimitatore + valore.Replace(Csv_Delimitatore, Csv_Delimitatore + Csv_Delimitatore) + Csv_Delimitatore + (ultimo ? "\r\n" : Csv_Separatore);
            }
            return valore + (ultimo ? "\r\n" : Csv_Separatore);
        }
    }
}
