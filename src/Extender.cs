using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EstractorApp.Lib
{
    internal static class Extender
    {
        /// <summary>
        /// Sets Text from any thread by re-entering on the UI thread through Invoke, which blocks
        /// until done.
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
        /// A ToolStripProgressBar is not a Control, so the thread check and Invoke go through its
        /// owning ToolStrip.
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
        /// Keeps only the six newest items, newest at the top; null items are ignored.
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
                    // After inserting at 0 there are at most seven items, so removing index 6
                    // drops the oldest.
                    listBox.Items.RemoveAt(6);
                }
            }
        }
        internal static void AdditemRangeAsync(this CheckedListBox listBox, string[] item)
        {
            if (listBox.InvokeRequired)
            {
                listBox.Invoke(() => AdditemRangeAsync(listBox, item));
                return;
            }
            if (item is not null) listBox.Items.AddRange(item);
        }

        /// <summary>
        /// Maps a directory result to a Contatto; only the first multilink URL is kept, and a
        /// missing links chain gives a null Link.
        /// </summary>
        internal static Contatto ToContatto(this ContattiPG control)
        {
            var contatto = new Contatto
            {
                Cap = control.ds_cap,
                Categoria = control.ds_cat,
                CdCategoria = control.cd_cat,
                CdOpec = control.cd_opec,
                Comune = control.ds_comune_ita,
                EMail = control.ds_ls_email,
                Fax = control.ds_ls_fax,
                Id = control.cd_id_sede,
                IdSedePadre = control.cd_id_sede_padre,
                Indirizzo = control.addr,
                Lat = control.nr_lat,
                Long = control.nr_long,
                Link = control.links?.multilinks?.FirstOrDefault()?.url,
                PesoCommerciale = control.nr_peso_commerciale,
                PIva = control.ds_pi,
                Prov = control.prov,
                RagioneSociale = control.ds_ragsoc,
                Regione = control.reg,
                Score = control.score,
                Telefoni = control.ds_ls_telefoni,
                Whatsapp = control.ds_ls_telefoni_whatsapp
            };
            return contatto;
        }
    }
}
