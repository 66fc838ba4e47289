/*
 * Tests the Evernote settings UI through its factory, as the host does. Each test points
 * ProgramFiles either at the stubs folder, where ENScriptPath is looked up, or at the temp folder,
 * where no ENScript.exe is expected. It then checks the notebook combo box, the message shown when
 * Evernote is missing, the change event, and which assigned actions are kept.
 */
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
            // Each call uses a fresh random folder, so the two notebook folders never mix with
            // those of an earlier test.
            string store = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string notebook in Notebooks)
            {
                Directory.CreateDirectory(Path.Combine(store, notebook));
            }
            // Both variables are process-wide, so they stay set after the test and the next
            // CreateUI overwrites them. EvernoteActionImpl.ENScriptPath joins ProgramFiles with
            // Evernote\Evernote\ENScript.exe.
            Environment.SetEnvironmentVariable("NOTEBOOKS", store);
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            return ((IActionSettingUIFactory2)new SettingUIFactory2()).Create(Guid.Empty);
        }

        static string Stubs
        {
            get
            {
                // Goes up five folders from the test output folder to reach stubs; a different
                // output layout changes where this points.
                return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            }
        }

        [Fact]
        public void CreateControlListsTheNotebooks()
        {
            IActionSettingUI2 ui = CreateUI(Stubs);
            ComboBox combo = ui.CreateControl().Controls.OfType<ComboBox>().Single();
            // Compares in order, so the combo must list Personal, then Work.
            Assert.Equal(Notebooks, combo.Items.Cast<string>());
        }

        [Fact]
        public void WithoutEvernoteTheMessageIsShownAndTheDefaultActionIsCreated()
        {
            IActionSettingUI2 ui = CreateUI(Path.GetTempPath());
            string caption = null;
            // A WinForms timer ticks only while a message loop runs, such as that of the window
            // CreateControl shows. It closes every open form and keeps the last caption, so the
            // message does not block the test.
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
            // The host catches this exception and carries on without the control.
            Assert.Throws<NotSupportedException>(() => ui.CreateControl());
            timer.Stop();
            Assert.Equal("Easy Photo Scan", caption);

            // Without Evernote, Action stays null even after an assignment, yet CreateAction still
            // gives a new EvernoteActionImpl with a null NoteBook.
            Assert.Null(ui.Action);
            ui.Action = new EvernoteActionImpl() { NoteBook = "Work" };
            Assert.Null(ui.Action);
            EvernoteActionImpl action = Assert.IsType<EvernoteActionImpl>(ui.CreateAction());
            Assert.Null(action.NoteBook);
        }

        [Fact]
        public void ChoosingANotebookSetsItAndRaisesTheChange()
        {
            IActionSettingUI2 ui = CreateUI(Stubs);
            ComboBox combo = ui.CreateControl().Controls.OfType<ComboBox>().Single();
            int changes = 0;
            ui.SettingValueChanged += (sender, e) =>
            {
                Assert.Same(ui, sender);
                changes++;
            };

            // Index 1 is Work in the Personal, Work list. The event must fire exactly once with
            // the UI as sender, and the held action must take the name.
            combo.SelectedIndex = 1;

            Assert.Equal(1, changes);
            Assert.Equal("Work", ((EvernoteActionImpl)ui.Action).NoteBook);
            EvernoteActionImpl created = Assert.IsType<EvernoteActionImpl>(ui.CreateAction());
            // CreateAction returns a separate object that carries the same notebook.
            Assert.NotSame(ui.Action, created);
            Assert.Equal("Work", created.NoteBook);
        }

        class OtherAction : IAction
        {
        }

        [Fact]
        public void AnAssignedActionIsEditedAndAnotherTypeIsIgnored()
        {
            IActionSettingUI2 ui = CreateUI(Stubs);
            ComboBox combo = ui.CreateControl().Controls.OfType<ComboBox>().Single();
            EvernoteActionImpl edited = new EvernoteActionImpl() { NoteBook = "Work" };

            // Assigning an EvernoteActionImpl selects its notebook in the combo and keeps that
            // same instance.
            ui.Action = edited;
            Assert.Equal("Work", combo.SelectedItem);
            Assert.Same(edited, ui.Action);

            // An action of another type leaves both the held action and its notebook unchanged.
            ui.Action = new OtherAction();
            Assert.Same(edited, ui.Action);
            Assert.Equal("Work", edited.NoteBook);
        }
    }
}
