/*
 * Shows the settings dialog for a new session, then writes the session's settings to the console.
 */
using System;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var session = new AppSession("example", "Example", new AppSettings());
            new FrmElvoTorSetting(session).ShowDialog();

            foreach (var property in typeof(AppSettings).GetProperties())
            {
                Console.WriteLine($"{property.Name}: {property.GetValue(session.Cfg)}");
            }
        }
    }
}
