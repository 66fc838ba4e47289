/*
 * Ignores typeId and always returns a new EvernoteSettingsUI, only through the
 * IActionSettingUIFactory2 interface.
 */
using System;

using Mivolix.Action;

namespace Mivolix.Action
{
    public class SettingUIFactory2 : IActionSettingUIFactory2
    {
        #region IActionSettingUIFactory2 メンバ

        Mivolix.Action.IActionSettingUI2 IActionSettingUIFactory2.Create(Guid typeId)
        {
            return new global::EvernoteActionUI2.EvernoteSettingsUI(); 
        }

        #endregion
    }
}
