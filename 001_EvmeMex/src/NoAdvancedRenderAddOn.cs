/*
 * A user control that only shows one label configured from resources.
 */
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class NoAdvancedRenderAddOn : UserControl
    {
        public NoAdvancedRenderAddOn()
        {
            InitializeComponent();
        }
    }
}
