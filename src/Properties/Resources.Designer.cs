// Resource accessor for Resources.resx (what the designer's ResXFileCodeGenerator writes).
namespace TALVEBEX.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TALVEBEX.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Icon UnMark1
        {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("UnMark1", Culture))); }
        }

        internal static System.Drawing.Bitmap _1_05
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1_05", Culture))); }
        }

        internal static System.Drawing.Icon jalnonex
        {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("jalnonex", Culture))); }
        }

        internal static System.Drawing.Bitmap pTitle
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pTitle", Culture))); }
        }

        internal static System.Drawing.Bitmap 使用帮助02
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("使用帮助02", Culture))); }
        }

        internal static System.Drawing.Bitmap 使用帮助焦点
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("使用帮助焦点", Culture))); }
        }

        internal static System.Drawing.Bitmap 停止1_01
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("停止1_01", Culture))); }
        }

        internal static System.Drawing.Bitmap 停止_01
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("停止_01", Culture))); }
        }

        internal static System.Drawing.Bitmap 停止配置1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("停止配置1", Culture))); }
        }

        internal static System.Drawing.Bitmap 停止配置2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("停止配置2", Culture))); }
        }

        internal static System.Drawing.Bitmap 图标_39
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("图标_39", Culture))); }
        }

        internal static System.Drawing.Bitmap 图标_41
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("图标_41", Culture))); }
        }

        internal static System.Drawing.Bitmap 展开参数
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("展开参数", Culture))); }
        }

        internal static System.Drawing.Bitmap 展开参数焦点
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("展开参数焦点", Culture))); }
        }

        internal static System.Drawing.Bitmap 搜索1_03
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("搜索1_03", Culture))); }
        }

        internal static System.Drawing.Bitmap 搜索2_01
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("搜索2_01", Culture))); }
        }

        internal static System.Drawing.Bitmap 搜索3_01
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("搜索3_01", Culture))); }
        }

        internal static System.Drawing.Bitmap 收缩3
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收缩3", Culture))); }
        }

        internal static System.Drawing.Bitmap 收缩参数焦点1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收缩参数焦点1", Culture))); }
        }

        internal static System.Drawing.Bitmap 淘宝店铺02
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("淘宝店铺02", Culture))); }
        }

        internal static System.Drawing.Bitmap 淘宝店铺焦点
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("淘宝店铺焦点", Culture))); }
        }

        internal static System.Drawing.Bitmap 读取1123
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("读取1123", Culture))); }
        }

        internal static System.Drawing.Bitmap 读取参数02
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("读取参数02", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_10
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_10", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_11
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_11", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_12
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_12", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_15
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_15", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_16", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_17
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_17", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_18
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_18", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_19
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_19", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标01_21
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标01_21", Culture))); }
        }

        internal static System.Drawing.Bitmap 软件图标_08
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("软件图标_08", Culture))); }
        }

        internal static System.Drawing.Bitmap 配置参数
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("配置参数", Culture))); }
        }

        internal static System.Drawing.Bitmap 配置参数焦点
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("配置参数焦点", Culture))); }
        }
    }
}
