/*
 * Checks the start window's product list: double-clicking the LTE-363 entry, raised on the UI
 * thread through reflection, opens an LTE363 window and hides the start window. The window is
 * closed through Ui.Close afterwards, so a start window returns for later tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    public class StartTests
    {
        [Fact]
        public void ChoosingAnEntryOpensItsWindowAndHidesTheStartWindow()
        {
            Ui ui = Ui.Shared;
            // The newest visible start window is taken, because closing product windows opens new
            // start windows.
            InitForm start = Ui.Wait(() => ui.OpenForms.OfType<InitForm>().LastOrDefault(f => ui.Run(() => f.Visible)));
            ui.Run(() =>
            {
                ListBox list = Ui.Get<ListBox>(start, "listProducts");
                // SelectedItem picks the list entry equal to this text.
                list.SelectedItem = "LTE-363";
                // a double-click on the entry, as a user chooses it
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            });
            // Waits up to Ui.Wait's default 15 s for the new window.
            LTE363 w = Ui.Wait(() => ui.OpenForms.OfType<LTE363>().LastOrDefault());
            try
            {
                Assert.True(ui.Run(() => w.Visible));
                Assert.False(ui.Run(() => start.Visible));
            }
            finally
            {
                ui.Close(w);
            }
        }
    }
}
