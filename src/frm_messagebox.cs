/*
 * Borderless, topmost window showing a fixed disk data collection notice.
 */
using System.Windows.Forms;

namespace QuataRen
{
    public partial class frm_messagebox : Form
    {
        public frm_messagebox()
        {
            InitializeComponent();

        }
    }
}
