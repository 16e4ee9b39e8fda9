/*
 * Checks that the settings window loads from and saves to Settings.xml and Tarihler.txt. The first
 * test writes both files by hand and reads them through the window. The second fills the window,
 * saves, then closes everything and starts again to read the values back. The third leaves the
 * interval blank and expects the save to be refused.
 */
namespace DagilimGunsonu.Tests;

public class FormSettingsTests : PencereTesti
{
    private static FormSettings Ac(MainForm ana)
    {
        Tikla(ana, "btnAyarlar");
        return FormSettings.reference;
    }

    /// <summary>
    /// The window shows the values that the two tests below store.
    /// </summary>
    private static void Kayitlilari(FormSettings form)
    {
        Assert.Equal("http://verda", Bul<TextBox>(form, "txtVerdaUrl").Text);
        Assert.Equal("ali", Bul<TextBox>(form, "txtVerdaUsername").Text);
        Assert.Equal("gizli", Bul<TextBox>(form, "txtVerdaPassword").Text);
        Assert.True(Bul<CheckBox>(form, "chkMail").Checked);
        // The window shows the interval in seconds, so 45000 ms in the file appears as "45".
        Assert.Equal("45", Bul<TextBox>(form, "txtVerdaCheckInterval").Text);
        Assert.Equal(new DateTime(2026, 2, 1, 3, 4, 5), Bul<DateTimePicker>(form, "dtpHisse").Value);
        Assert.Equal(new DateTime(2026, 7, 6, 8, 9, 10), Bul<DateTimePicker>(form, "dtpViop").Value);
        Assert.Equal(new DateTime(2026, 12, 11, 13, 14, 15), Bul<DateTimePicker>(form, "dtpViopAksam").Value);
    }

    [Fact]
    public void Pencere_DosyadakileriGosterir()
    {
        // Elements absent from this XML keep their Settings defaults, such as the empty target
        // list.
        File.WriteAllText(Dosya("Settings.xml"), "<Settings><VerdaUrl>http://verda</VerdaUrl><Username>ali</Username>"
            + "<Password>gizli</Password><MailGonderilsin>true</MailGonderilsin><VerdaKontrolInterval>45000</VerdaKontrolInterval></Settings>");
        File.WriteAllLines(Dosya("Tarihler.txt"), new[] { "01.02.2026 03:04:05", "06.07.2026 08:09:10", "11.12.2026 13:14:15" });

        Kayitlilari(Ac(Baslat()));
    }

    [Fact]
    public void Kaydet_DosyalaraYazarZamanlayiciyiYenilerVeYenidenBaslatincaGelir()
    {
        MainForm ana = Baslat();
        FormSettings form = Ac(ana);
        Bul<TextBox>(form, "txtVerdaUrl").Text = " http://verda ";
        Bul<TextBox>(form, "txtVerdaUsername").Text = " ali ";
        Bul<TextBox>(form, "txtVerdaPassword").Text = "gizli";
        Bul<CheckBox>(form, "chkMail").Checked = true;
        // Typed in seconds; the 45000 that the timer and the file must hold shows the save
        // multiplies it by 1000.
        Bul<TextBox>(form, "txtVerdaCheckInterval").Text = "45";
        Bul<DateTimePicker>(form, "dtpHisse").Value = new DateTime(2026, 2, 1, 3, 4, 5);
        Bul<DateTimePicker>(form, "dtpViop").Value = new DateTime(2026, 7, 6, 8, 9, 10);
        Bul<DateTimePicker>(form, "dtpViopAksam").Value = new DateTime(2026, 12, 11, 13, 14, 15);

        // A successful save shows exactly one message box.
        Assert.Equal(1, Tikla(form, "btnSave"));

        Assert.Equal(45000, Zamanlayici(ana).Interval);
        Assert.Contains("<VerdaKontrolInterval>45000</VerdaKontrolInterval>", File.ReadAllText(Dosya("Settings.xml")));
        // One date per line, in the order Hisse, Viop, Viop Akşam, in the dd.MM.yyyy HH:mm:ss
        // format.
        Assert.Equal(new[] { "01.02.2026 03:04:05", "06.07.2026 08:09:10", "11.12.2026 13:14:15" }, File.ReadAllLines(Dosya("Tarihler.txt")));

        // Closing every window first makes the next Baslat rebuild the settings and dates from
        // disk instead of reusing what is in memory.
        Dispose();
        Kayitlilari(Ac(Baslat()));
    }

    [Fact]
    public void Kaydet_BosSiklikDosyaYazmazHatayiKaydeder()
    {
        MainForm ana = Baslat();
        FormSettings form = Ac(ana);
        Bul<TextBox>(form, "txtVerdaCheckInterval").Text = "";

        // No message box: the blank interval fails before either file is written, the error goes
        // only to Hatalar.txt, and the timer keeps its 30000 default.
        Assert.Equal(0, Tikla(form, "btnSave"));

        Assert.Equal(30000, Zamanlayici(ana).Interval);
        Assert.False(File.Exists(Dosya("Settings.xml")));
        Assert.False(File.Exists(Dosya("Tarihler.txt")));
        Assert.Contains("FormSettings_btnSave_Click", File.ReadAllText(Dosya("Hatalar.txt")));
    }
}
