/*
 * Adds SMS settings to the shared basic page. Each public field is copied by name between
 * uc894C_S4BasicClass and uc894D_S4BasicClass in both directions. GetControl then adds the phone
 * number and SMS mode, and RefreshControl sets them after the base refresh.
 */
using System.Reflection;

namespace TALVEBEX._894D1
{
    /// <summary>
    /// 894D_S4 的基本参数页：共用的基本参数页加上短信透传（手机号码、短信模式）
    /// </summary>
    public class uc894D_S4Basic : _894D.uc894C_S4Basic
    {
        public new uc894D_S4BasicClass GetControl()
        {
            _894D.uc894C_S4BasicClass c = base.GetControl();
            uc894D_S4BasicClass o = new uc894D_S4BasicClass();
            //同名字段逐一复制
            foreach (FieldInfo f in typeof(_894D.uc894C_S4BasicClass).GetFields())
            {
                // Every public field of the base class must exist under the same name in
                // uc894D_S4BasicClass, or GetField returns null and SetValue throws.
                typeof(uc894D_S4BasicClass).GetField(f.Name).SetValue(o, f.GetValue(c));
            }
            o.TxtPhoneNumber = TxtPhoneNumber.Text;
            o.CboMessageMode = CboMessageMode.SelectedIndex;
            return o;
        }

        public void RefreshControl(uc894D_S4BasicClass o)
        {
            _894D.uc894C_S4BasicClass c = new _894D.uc894C_S4BasicClass();
            foreach (FieldInfo f in typeof(_894D.uc894C_S4BasicClass).GetFields())
            {
                f.SetValue(c, typeof(uc894D_S4BasicClass).GetField(f.Name).GetValue(o));
            }
            base.RefreshControl(c);
            LblMessage.Visible = o.LblMessage;
            PnlMessage.Visible = o.PnlMessage;
            TxtPhoneNumber.Text = o.TxtPhoneNumber;
            SetIndex(CboMessageMode, o.CboMessageMode);
        }
    }
}
