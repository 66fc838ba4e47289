/*
 * Adapts the notebook control to IActionSettingUI2. CreateControl must run before Action or
 * CreateAction use a control: it checks that the action can run, builds the control and forwards
 * its change event to SettingValueChanged subscribers. Action reads and writes go to the control's
 * action, and CreateAction copies the chosen notebook into a new action.
 */
using System;
using System.Windows.Forms;

using Mivolix.Action;
using Mivolix.Action.EvernoteConnector;

namespace EvernoteActionUI2
{
    class EvernoteSettingsUI : IActionSettingUI2
    {
        EvernoteSettingControl control;

        public IAction Action
        {
            get
            {
                if (control != null)
                {
                    return control.Action;
                }
                return null;

            }
            set
            {
                try
                {
                    if (control != null && value != null)
                    {
                        // The cast throws for other IAction types; the empty catch then leaves the
                        // control's action unchanged.
                        control.Action = (EvernoteActionImpl)value;
                    }
                }
                catch { }
            }
        }

        public Control CreateControl()
        {
            EvernoteActionImpl action = new EvernoteActionImpl();
            // When the action cannot run, a message is shown and NotSupportedException is thrown,
            // so no new control is built or returned.
            if (!action.IsActionValid)
            {
                System.Windows.Forms.MessageBox.Show(EvernoteActionUI2.Properties.Resources.Message_NoApplication, "Easy Photo Scan",
                    MessageBoxButtons.OK);
                throw new System.NotSupportedException();
            }

            control = new EvernoteSettingControl();
            control.SettingsValueChanged += new EventHandler(evernoteSettingChanged);
            return control;

        }

        event EventHandler settingValueChanged;

        private void evernoteSettingChanged(object sender, EventArgs e)
        {
            if (settingValueChanged != null)
            {
                // The event is raised with this object as sender, not the control.
                settingValueChanged(this, e);
            }

        }

        public Mivolix.Action.IAction CreateAction()
        {
            if (control != null)
            {
                EvernoteActionImpl action = new EvernoteActionImpl();

                // Only NoteBook is copied, so later edits in the control do not change the
                // returned action.
                action.NoteBook = control.Action.NoteBook;

                return action;
            }
            else
            {
                return new EvernoteActionImpl();
            }
        }

        #region IDisposable メンバ

        public void Dispose()
        {
        }

        #endregion

        #region IActionSettingUI2 メンバ

        public bool IsValidSetting
        {
            get
            {
                // Always true; the chosen notebook is not checked.
                return true;
            }
        }

        public event EventHandler SettingValueChanged
        {
            add
            {
                settingValueChanged += value;
            }
            remove
            {
                settingValueChanged -= value;
            }
        }




        #endregion
    }
}
