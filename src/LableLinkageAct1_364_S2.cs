using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// Form whose public arrays start empty, so code that reads them by index before the parent
    /// form fills them gets IndexOutOfRangeException. Entries at the same index across PanelName,
    /// LabelPanelName, LabelName, PanelVisible and both title arrays appear meant to describe one
    /// group.
    /// </summary>
    public class LableLinkageAct1_364_S2 : Form
    {
        #region ---------- 父窗体 FormAct1_364 继承属性 ----------

        /// <summary>
        /// 展开状态的面板
        /// </summary>
        public Panel[] PanelName = new Panel[] { };

        /// <summary>
        /// 可选标签面板
        /// </summary>
        public Panel[] LabelPanelName = new Panel[] { };

        /// <summary>
        /// 标签按钮
        /// </summary>
        public Label[] LabelName = new Label[] { };

        /// <summary>
        /// 面板默认显示状态
        /// </summary>
        /// <remarks>显示为 true，隐藏为 false</remarks>
        public bool[] PanelVisible = new bool[] { };

        /// <summary>
        /// 标签展开文字标题
        /// </summary>
        public string[] LabelText_Unfold = new string[] { };

        /// <summary>
        /// 标签折叠文字标题
        /// </summary>
        public string[] LabelText_fold = new string[] { };

        #endregion

        /// <summary>
        /// 工作模式相关
        /// </summary>
        public ComboBox ComboxBoxWorkMode = new ComboBox();
        
        /// <summary>
        /// 表冷控制
        /// </summary>
        public ComboBox CloudWorkMode = new ComboBox();

        /// <summary>
        /// 设置预留
        /// </summary>
        public ComboBox ReserveComboBox = new ComboBox();

        /// <summary>
        /// Constructor does nothing; all state comes from field initializers.
        /// </summary>
        public LableLinkageAct1_364_S2()
        {
        }
    }
}
