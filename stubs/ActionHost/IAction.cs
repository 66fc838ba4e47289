// Stand-in for the host program's interfaces that the plug-in implements; only the members it calls.
using System;
using System.Windows.Forms;

namespace Mivolix.Action
{
    public interface IAction
    {
    }

    public interface IActionSettingUI2 : IDisposable
    {
        IAction Action { get; set; }
        Control CreateControl();
        IAction CreateAction();
        bool IsValidSetting { get; }
        event EventHandler SettingValueChanged;
    }

    public interface IActionSettingUIFactory2
    {
        IActionSettingUI2 Create(Guid typeId);
    }
}
