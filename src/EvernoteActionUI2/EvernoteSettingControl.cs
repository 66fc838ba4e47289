/*
 * A Windows Forms control for choosing the notebook of an EvernoteActionImpl. The constructor
 * fills the combo box with the available notebook names. Assigning Action copies that action's
 * notebook into the combo text. A selection change writes the combo text back into the same action
 * and raises SettingsValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Mivolix.Action.EvernoteConnector;

namespace EvernoteActionUI2
{
    public partial class EvernoteSettingControl : UserControl
    {
        
        public EvernoteSettingControl()
        {
            InitializeComponent();

            try
            {
                // A separate EvernoteActionImpl is created only to list notebooks; if that throws,
                // the list stays empty and the control is still built.
                notebookCombo.Items.AddRange(new EvernoteActionImpl().GetNotebooks());
            }
            catch { }
        }

        private EvernoteActionImpl action = new EvernoteActionImpl();

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EvernoteActionImpl Action
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
                // Assigning the action refreshes the combo box, so the shown notebook follows the
                // new action.
                UpdateUI();
            }
        }

        private void UpdateUI()
        {
            if (action != null)
            {
                notebookCombo.Text = action.NoteBook;
            }
        }

        public event EventHandler SettingsValueChanged;

        private void notebookCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (action != null)
            {
                // Only an index change reaches this handler, so typed text alone is not written to
                // the action.
                action.NoteBook = notebookCombo.Text;
                if (SettingsValueChanged != null)
                {
                    SettingsValueChanged(this, e);
                }
            }
        }
    }
}
