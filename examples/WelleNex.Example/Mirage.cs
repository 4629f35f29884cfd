using System;
using System.Windows.Forms;
using BrilaTix;
using BrilaTix.CommonForms;

// Licence panels: the host with the expired-trial panel, or the activation panel on its own (the
// host shows it only after an accepted serial number, which the licence server stand-in never gives).
partial class Program
{
    static void AddMirage()
    {
        Commands.Add("mirage", new Command("[success]  the trial-expired panel in its host (\"Seriennummer eingeben\" leads to the serial entry); " +
                                           "success: the activation panel", RunMirage));
    }

    static void RunMirage(string[] args)
    {
        Application.EnableVisualStyles();
        if (args.Length > 0 && args[0] == "success")
        {
            var panel = new MirageSuccess();
            using (var form = new Form { Text = "WelleNex 2012", ClientSize = panel.Size, StartPosition = FormStartPosition.CenterScreen })
            {
                panel.Dock = DockStyle.Fill;
                form.Controls.Add(panel);
                Application.Run(form);
            }
            return;
        }
        using (var form = new frmMirage())
            Console.WriteLine("DialogResult: " + form.ShowDialog());
    }
}
