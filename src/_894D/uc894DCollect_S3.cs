using System.Reflection;

namespace TALVEBEX._894D
{
    /// <summary>
    /// Frm894D_S3's serial port page: the shared page uc894C_S4Collect, showing and editing the
    /// window's own uc894DCollectClass_S3, whose fields have the same names and types as
    /// uc894C_S4CollectClass's.
    /// </summary>
    public class uc894DCollect_S3 : uc894C_S4Collect
    {
        public void RefreshControl(uc894DCollectClass_S3 o)
        {
            RefreshControl(CopyFields(o, new uc894C_S4CollectClass()));
            // In mode 0 this class shows the collect part only where checkBox1 is set.
            o.LogicHandle();
            LblCollectMode.Visible = o.LblCollectMode;
            PnlCollect.Visible = o.PnlCollect;
        }

        public new uc894DCollectClass_S3 GetControl()
        {
            return CopyFields(base.GetControl(), new uc894DCollectClass_S3());
        }

        private static T CopyFields<T>(object from, T to)
        {
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                f.SetValue(to, from.GetType().GetField(f.Name).GetValue(from));
            }
            return to;
        }
    }
}
