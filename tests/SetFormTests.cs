/*
 * Opens the settings dialog on the main window's data form and closes it as soon as it appears, so
 * ShowDialog returns on its own.
 */
using System.Windows.Forms;
using Xunit;

namespace ADMS11.Tests
{
    public class SetFormTests
    {
        [Fact]
        public void SettingsWindowOpensForTheDataFormAndCloses()
        {
            using (MainForm main = new MainForm())
            using (SetForm setForm = new SetForm(main.dataForm))
            {
                // Closing from Shown ends the modal loop. Without it the test would wait for a
                // user forever.
                setForm.Shown += (s, e) => setForm.Close();
                // Closing without setting a result makes ShowDialog return Cancel.
                Assert.Equal(DialogResult.Cancel, setForm.ShowDialog(main));
                Assert.Equal("Settings", setForm.Text);
                Assert.False(setForm.Visible);
            }
        }
    }
}
