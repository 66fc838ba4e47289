using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Mivolix.Action;
using Mivolix.Action.EvernoteConnector;
using Xunit;

namespace EvernoteActionUI2.Tests
{
    public class SettingUITests
    {
        static readonly string[] Notebooks = { "Personal", "Work" };

        /// <summary>
        /// Makes a notebook store of two notebooks for the Evernote stand-in, and a settings UI
        /// through the factory, as the host does.
        /// </summary>
        static IActionSettingUI2 CreateUI(string programFiles)
        {
            string store = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string notebook in Notebooks)
            {
                Directory.CreateDirectory(Path.Combine(store, notebook));
            }
            Environment.SetEnvironmentVariable("NOTEBOOKS", store);
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            return ((IActionSettingUIFactory2)new SettingUIFactory2()).Create(Guid.Empty);
        }

        static string Stubs
        {
            get
            {
                return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            }
        }

        [Fact]
        public void CreateControlListsTheNotebooks()
        {
            IActionSettingUI2 ui = CreateUI(Stubs);
            ComboBox combo = ui.CreateControl().Controls.OfType<ComboBox>().Single();
            Assert.Equal(Notebooks, combo.Items.Cast<string>());
        }

        [Fact]
        public void WithoutEvernoteTheMessageIsShownAndTheDefaultActionIsCreated()
        {
            IActionSettingUI2 ui = CreateUI(Path.GetTempPath());
            string caption = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    caption = form.Text;
                    form.Close();
                }
            };
            timer.Start();
            Assert.Throws<NotSupportedException>(() => ui.CreateControl());
            timer.Stop();
            Assert.Equal("Easy Photo Scan", caption);

            Assert.Null(ui.Action);
            ui.Action = new EvernoteActionImpl() { NoteBook = "Work" };
            Assert.Null(ui.Action);
            EvernoteActionImpl action = Assert.IsType<EvernoteActionImpl>(ui.CreateAction());
            Assert.Null(action.NoteBook);
        }
    }
}
