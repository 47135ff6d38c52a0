/*
 * Shows a fixed dialog, centred on its parent, holding only a Finished button that closes it with
 * Cancel.
 */
using System.Windows.Forms;
using System.IO.Ports;

namespace GaldeLia.RS232Service
{
    public partial class ReceiveDialog : DevExpress.XtraEditors.XtraForm
    {
        public ReceiveDialog()
        {
            // Creates the button and the layout panel; the button also handles the Escape key.
            InitializeComponent();
        }
    }
}
