using EstractorApp.Lib;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EstractorApp.Tests
{
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> lavori = new();

        /// <summary>
        /// Tests run their bodies through Esegui on this one thread, the program's UI thread: Mono's
        /// Windows Forms posts awaited continuations to the first thread that made a control.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() => { foreach (var lavoro in lavori.GetConsumingEnumerable()) lavoro(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Esegui(Action corpo)
        {
            Exception errore = null;
            using var fatto = new ManualResetEventSlim();
            lavori.Add(() =>
            {
                try { corpo(); }
                catch (Exception ex) { errore = ex; }
                fatto.Set();
            });
            fatto.Wait();
            if (errore != null) ExceptionDispatchInfo.Capture(errore).Throw();
        }

        /// <summary>
        /// Once the field dialog is open, lets scelta set its fields and confirms it with its OK.
        /// </summary>
        public static void ConfermaCampi(Action<CheckedListBox> scelta = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialogo = Application.OpenForms.OfType<FrmExportOptions>().FirstOrDefault();
                if (dialogo == null) return;
                timer.Dispose();
                scelta?.Invoke(dialogo.Controls.OfType<CheckedListBox>().Single());
                ((Button)dialogo.AcceptButton).PerformClick();
            };
            timer.Start();
        }

        public static void Scegli(CheckedListBox campi, params string[] scelti)
        {
            for (int i = 0; i < campi.Items.Count; i++) campi.SetItemChecked(i, scelti.Contains(campi.Items[i]));
        }

        public static void Attendi(Func<bool> condizione)
        {
            var limite = DateTime.Now.AddSeconds(30);
            while (!condizione())
            {
                Assert.True(DateTime.Now < limite, "tempo scaduto");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
