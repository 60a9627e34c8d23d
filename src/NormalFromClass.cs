/*
 * Lets worker threads read and write WinForms controls by routing each call onto the thread that
 * owns the control. Every public helper passes a lambda to one of two private paths. OnUi handles
 * writes and runs the lambda inline, through Invoke or through BeginInvoke. FromUi handles reads
 * and returns the lambda's result. Neither path keeps any state of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// Base window of LTE395, LTE362, Frm427, Frm428_UDP and LAN751: the control helpers they
    /// call from worker threads. Setters post to the UI thread without waiting (Blocking* wait);
    /// getters wait for the value. Exceptions are swallowed, as in the siblings' own helpers.
    /// </summary>
    public class NormalFromClass : Form
    {
        public delegate void SpecialDelegate();

        /// <summary>
        /// The wait flag matters only off the owning thread: true uses Invoke and returns after the
        /// action has run, false uses BeginInvoke and returns once it is queued.
        /// </summary>
        private void OnUi(Control c, bool wait, Action act)
        {
            try
            {
                // On the owning thread the action runs at once, so even a non-waiting setter has
                // finished when it returns.
                if (!c.InvokeRequired) act();
                else if (wait) c.Invoke(act);
                else c.BeginInvoke(act);
            }
            catch (Exception)
            {
            }
        }

        private T FromUi<T>(Control c, Func<T> get)
        {
            try
            {
                // Invoke hands back the lambda's result as object, and the cast unboxes it, for
                // example an int SelectedIndex.
                return c.InvokeRequired ? (T)c.Invoke(get) : get();
            }
            catch (Exception)
            {
                // A failed read yields 0 for SelectedIndex, null for Text and false for Checked.
                return default(T);
            }
        }

        public void LoadCheckBoxChecked(CheckBox name, bool check)
        {
            OnUi(name, false, () => name.Checked = check);
        }

        public void LoadTextBoxText(TextBox name, string text)
        {
            OnUi(name, false, () => name.Text = text);
        }

        public void LoadComboBoxText(ComboBox name, string text)
        {
            OnUi(name, false, () => name.Text = text);
        }

        public void LoadComboBoxSelectedIndex(ComboBox name, int index)
        {
            OnUi(name, false, () => name.SelectedIndex = index);
        }

        /// <summary>An index above max, or below 0, is not shown.</summary>
        public void LoadComboBoxSelectedIndex(ComboBox name, int index, int max)
        {
            // For example, with max 8 an index of 9 or -1 sends nothing, and the combo box keeps
            // its current selection.
            if (index >= 0 && index <= max)
                LoadComboBoxSelectedIndex(name, index);
        }

        public int GetComboBoxSelectedIndex(ComboBox name)
        {
            return FromUi(name, () => name.SelectedIndex);
        }

        public string GetComboBoxText(ComboBox name)
        {
            return FromUi(name, () => name.Text);
        }

        public bool GetCheckBoxChecked(CheckBox name)
        {
            return FromUi(name, () => name.Checked);
        }

        public string GetTextBoxText(TextBox name)
        {
            return FromUi(name, () => name.Text);
        }

        /// <summary>Appends in colour, waiting so printed lines keep their order.</summary>
        public void AddRichTextBoxText(RichTextBox name, string data, Color color)
        {
            OnUi(name, true, () =>
            {
                // Moving the selection to the end before setting SelectionColor makes the colour
                // apply to the text AppendText adds there, and earlier lines keep their colours.
                name.SelectionStart = name.Text.Length;
                name.SelectionLength = data.Length;
                name.SelectionColor = color;
                name.AppendText(data);
            });
        }

        public void BlockingLoadRichTextBoxText(RichTextBox name, string data, Color color)
        {
            OnUi(name, true, () =>
            {
                // Assigning Text replaces the whole content, and ForeColor colours all of it,
                // unlike the per-append colour of AddRichTextBoxText.
                name.Text = data;
                name.ForeColor = color;
            });
        }

        public void BlockingLoadButtonEnabled(Button name, bool enabled)
        {
            OnUi(name, true, () => name.Enabled = enabled);
        }

        public void LoadPanelVisiable(Panel name, bool visible)
        {
            OnUi(name, false, () => name.Visible = visible);
        }

        public void LoadLabelImage(Label name, Bitmap image)
        {
            OnUi(name, false, () => name.Image = image);
        }
    }
}
