/*
 * Starts the WPF application with one new window whose content is MainPage.
 */
using System;
using System.Windows;

namespace RadBusyIndicator
{
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new Window { Content = new MainPage() });
        }
    }
}
