using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DagilimGunsonu.Tests;

/// <summary>
/// Each test starts with no stored files and closes every window after itself.
/// </summary>
public abstract class PencereTesti : IDisposable
{
    protected PencereTesti()
    {
        foreach (string ad in new[] { "Settings.xml", "Tarihler.txt", "Hatalar.txt" }) File.Delete(Dosya(ad));
    }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
    }

    protected static string Dosya(string ad) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ad);

    /// <summary>
    /// Reads the stored files and shows the main window, as Program.Main does.
    /// </summary>
    protected static MainForm Baslat()
    {
        SettingsCls.Deserialize();
        SettingsCls.GetDateStrSettingsFromFile();
        MainForm ana = new();
        ana.Show();
        return ana;
    }

    protected static System.Windows.Forms.Timer Zamanlayici(MainForm ana) =>
        (System.Windows.Forms.Timer)typeof(MainForm).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ana);

    protected static T Bul<T>(Form form, string ad) where T : Control => (T)form.Controls.Find(ad, true)[0];

    /// <summary>
    /// Clicks the button and closes every message box that the click shows; returns their count.
    /// </summary>
    protected static int Tikla(Form form, string ad)
    {
        int kapanan = 0;
        using System.Windows.Forms.Timer kapatici = new() { Interval = 50 };
        kapatici.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly != typeof(MainForm).Assembly).ToList())
            {
                f.Close();
                kapanan++;
            }
        };
        kapatici.Start();
        Bul<Button>(form, ad).PerformClick();
        return kapanan;
    }
}
