// Stand-in for the host program: an example start that does the host's part.
// ActionHost.exe PLUGIN.dll [ACTION.xml]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Mivolix.Action
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Type factoryType = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IActionSettingUIFactory2).IsAssignableFrom(t));
            string path = args.Length > 1 ? args[1] : null;
            using (IActionSettingUI2 ui = ((IActionSettingUIFactory2)Activator.CreateInstance(factoryType)).Create(Guid.Empty))
            {
                Form form = new Form();
                try
                {
                    form.Controls.Add(ui.CreateControl());
                }
                catch (NotSupportedException) { }
                if (path != null && File.Exists(path) && ui.Action != null)
                {
                    using (Stream stream = File.OpenRead(path))
                    {
                        ui.Action = (IAction)new XmlSerializer(ui.Action.GetType()).Deserialize(stream);
                    }
                }
                ui.SettingValueChanged += (sender, e) => Console.WriteLine("SettingValueChanged from " + sender.GetType().FullName);
                Application.Run(form);

                IAction action = ui.CreateAction();
                XmlSerializer serializer = new XmlSerializer(action.GetType());
                if (path != null)
                {
                    using (Stream stream = File.Create(path))
                    {
                        serializer.Serialize(stream, action);
                    }
                }
                serializer.Serialize(Console.Out, action);
                Console.WriteLine();
            }
        }
    }
}
