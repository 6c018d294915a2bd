using System.Linq;
using System.Windows.Forms;

namespace EstractorApp.Lib
{
    /// <summary>
    /// Modal field picker of the exporters: every field is checked when it opens.
    /// </summary>
    public partial class FrmExportOptions : Form
    {
        public FrmExportOptions()
        {
            InitializeComponent();
            for (int i = 0; i < lstCampi.Items.Count; i++)
            {
                lstCampi.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// The checked field names, in the list's order.
        /// </summary>
        public string[] Campi => lstCampi.CheckedItems.Cast<string>().ToArray();
    }
}
