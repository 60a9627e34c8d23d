using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWindowListsTheProductsInTheBuild()
        {
            Ui ui = Ui.Shared;
            string[] listed = ui.Run(() => Ui.Get<ListBox>(ui.Start, "listProducts").Items.Cast<string>().ToArray());
            Assert.Equal(InitForm.Products.Select(p => p.Key).ToArray(), listed);
        }
    }
}
