/*
 * Checks startup through the real entry point, and that repeated button clicks never open a
 * duplicate window.
 */
namespace DagilimGunsonu.Tests;

public class MainFormTests : PencereTesti
{
    [Fact]
    public void Baslangic_ZamanlayiciKayitliSiklikleCalisir()
    {
        SettingsCls.MySettings.VerdaKontrolInterval = 45000;
        SettingsCls.Serialize();
        // Resetting MySettings means the 45000 can only come from Main rereading the file.
        SettingsCls.MySettings = new();

        int aralik = 0;
        bool calisiyor = false;
        using System.Windows.Forms.Timer kontrol = new() { Interval = 50 };
        kontrol.Tick += (s, e) =>
        {
            kontrol.Stop();
            aralik = Zamanlayici(MainForm.reference).Interval;
            calisiyor = Zamanlayici(MainForm.reference).Enabled;
            MainForm.reference.Close();
        };
        kontrol.Start();
        // Application.Run blocks. The test timer fires inside its message loop, records the live
        // timer's state and closes the window, which ends Run.
        typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);

        Assert.Equal(45000, aralik);
        Assert.True(calisiyor);
    }

    [Fact]
    public void Dugmeler_HerPencereyiBirKezAcar()
    {
        MainForm ana = Baslat();
        // Each button is clicked twice, and only one of each window may be open afterwards.
        foreach (string dugme in new[] { "btnAyarlar", "btnHedefAdresler", "btnAyarlar", "btnHedefAdresler" })
        {
            Tikla(ana, dugme);
        }

        Assert.Single(Application.OpenForms.OfType<FormSettings>());
        Assert.Single(Application.OpenForms.OfType<FormHedefAdresler>());
    }
}
