/*
 * Loads Settings.xml and Tarihler.txt into SettingsCls before the main window exists, so
 * MainForm_Load sees the stored values.
 */
namespace DagilimGunsonu;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        SettingsCls.Deserialize();
        SettingsCls.GetDateStrSettingsFromFile();
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
