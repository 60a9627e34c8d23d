/*
 * A Form subclass that holds only public fields: label and panel arrays, three combo boxes, and
 * string and bool arrays.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALVEBEX
{
    public class LableLinkageAct1_364_S4 : System.Windows.Forms.Form
    {
        public Label[] LabelName;
        public Panel[] PanelName;
        public Panel[] LabelPanelName;
        public ComboBox ComboxBoxWorkMode = null;
        public ComboBox ReserveComboBox = null;
        public ComboBox CloudWorkMode = null;

        /// <summary>
        /// These arrays, like every field here, start null, so they must be assigned before use.
        /// </summary>
        public string[] LabelText_Unfold = null;
        public string[] LabelText_fold = null;
        public bool[] PanelVisible = null;

    }
}
