/*
 * Extension helpers that update WinForms controls from any thread by re-running themselves on the
 * UI thread when InvokeRequired is true. A mapper copies a ContattiPG search result into a
 * Contatto.
 */
using System.Linq;
using System.Windows.Forms;

namespace EstractorApp.Lib
{
    internal static class Extender
    {
        /// <summary>
        /// Control.Invoke runs this method again on the UI thread and blocks the caller until it
        /// finishes. The inner call sees InvokeRequired as false and sets Text.
        /// </summary>
        internal static void TextAsync(this Control sender, string text)
        {
            if (sender.InvokeRequired)
            {
                sender.Invoke(() => TextAsync(sender, text));
                return;
            }
            sender.Text = text;
        }
        /// <summary>
        /// A ToolStripProgressBar is not a Control, so the thread check and the Invoke go through
        /// the ToolStrip returned by GetCurrentParent.
        /// </summary>
        internal static void IncrementAsync(this ToolStripProgressBar sender, int increment)
        {
            if (sender.GetCurrentParent().InvokeRequired)
            {
                sender.GetCurrentParent().Invoke(() => IncrementAsync(sender, increment));
                return;
            }
            sender.Increment(increment);
        }
        /// <summary>
        /// Keeps a newest-first list of at most six entries. Each item is inserted at the top, and
        /// once a seventh exists the bottom one at index 6 is removed. Null items are ignored.
        /// </summary>
        internal static void AdditemAsync(this ListBox listBox, string item)
        {
            if (listBox.InvokeRequired)
            {
                listBox.Invoke(() => AdditemAsync(listBox, item));
                return;
            }

            if (item is not null)
            {
                listBox.Items.Insert(0, item);
                if (listBox.Items.Count > 6)
                {
                    listBox.Items.RemoveAt(6);
                }
            }
        }
        /// <summary>
        /// Appends without clearing; a null array adds nothing.
        /// </summary>
        internal static void AdditemRangeAsync(this CheckedListBox listBox, string[] items)
        {
            if (listBox.InvokeRequired)
            {
                listBox.Invoke(() => AdditemRangeAsync(listBox, items));
                return;
            }
            if (items is not null) listBox.Items.AddRange(items);
        }

        internal static Contatto ToContatto(this ContattiPG contattoPG)
        {
            // Link takes only the url of the first multilinks entry. It becomes null when links or
            // multilinks is null, when the list is empty, or when that entry is null.
            var contatto = new Contatto
            {
                Cap = contattoPG.ds_cap,
                Categoria = contattoPG.ds_cat,
                CdCategoria = contattoPG.cd_cat,
                CdOpec = contattoPG.cd_opec,
                Comune = contattoPG.ds_comune_ita,
                EMail = contattoPG.ds_ls_email,
                Fax = contattoPG.ds_ls_fax,
                Id = contattoPG.cd_id_sede,
                IdSedePadre = contattoPG.cd_id_sede_padre,
                Indirizzo = contattoPG.addr,
                Lat = contattoPG.nr_lat,
                Long = contattoPG.nr_long,
                Link = contattoPG.links?.multilinks?.FirstOrDefault()?.url,
                PesoCommerciale = contattoPG.nr_peso_commerciale,
                PIva = contattoPG.ds_pi,
                Prov = contattoPG.prov,
                RagioneSociale = contattoPG.ds_ragsoc,
                Regione = contattoPG.reg,
                Score = contattoPG.score,
                Telefoni = contattoPG.ds_ls_telefoni,
                Whatsapp = contattoPG.ds_ls_telefoni_whatsapp
            };
            return contatto;
        }
    }
}
