using System;
using System.IO;
using System.Windows.Forms;
using AVFunnySpace;

namespace AVFunnySpaceExample
{
    /// <summary>
    /// Example host: stands in for the native media application that loads the
    /// control and drives it through IMethods.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = "AV Funny Space";
            form.ClientSize = new System.Drawing.Size(900, 600);
            AVFunnySpaceCtrl control = new AVFunnySpaceCtrl();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);

            IMethods host = control;
            host.SetWnd = form.Handle;
            host.XmlSkinPath = Path.Combine(Path.Combine(Application.StartupPath, "Skin"), "skin.xml");
            if (args.Length > 0)
                host.HomePage = args[0];
            form.FormClosed += delegate { host.SaveSettings(); };
            Application.Run(form);
        }
    }
}
