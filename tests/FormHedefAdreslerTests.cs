/*
 * Drives the target-address window through its controls and checks both its list view and
 * Settings.xml after each action. Ac stores the given entries and then opens the window the normal
 * way, through the main window's button. Doldur fills the editor fields, Satirlar reads the list
 * back as text, and Kayitli rereads the file, so each assertion checks what was actually written.
 * The message-box count that Tikla returns tells whether the window refused an action.
 */
namespace DagilimGunsonu.Tests;

public class FormHedefAdreslerTests : PencereTesti
{
    private static FormHedefAdresler Ac(params HedefDosyaYol[] kayitli)
    {
        // Serialize writes these entries before Baslat's Deserialize reads them back, so the
        // window starts with exactly these rows.
        SettingsCls.MySettings = new() { HedefDosyaYollari = kayitli.ToList() };
        SettingsCls.Serialize();
        Tikla(Baslat(), "btnHedefAdresler");
        return FormHedefAdresler.reference;
    }

    private static void Doldur(Form form, string yol, bool aktif, bool hacim, bool kucuk, bool buyuk)
    {
        Bul<TextBox>(form, "txtAdres").Text = yol;
        Bul<CheckBox>(form, "chkAktif").Checked = aktif;
        Bul<CheckBox>(form, "chkHacim").Checked = hacim;
        Bul<CheckBox>(form, "chkKucuk").Checked = kucuk;
        Bul<CheckBox>(form, "chkBuyuk").Checked = buyuk;
    }

    private static string[][] Satirlar(Form form) => Bul<ListView>(form, "listView1").Items.Cast<ListViewItem>()
        .Select(k => k.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToArray()).ToArray();

    private static string[] Kayitli()
    {
        SettingsCls.Deserialize();
        return SettingsCls.MySettings.HedefDosyaYollari
            .Select(x => $"{x.DosyaYolu} {x.Aktif} {x.HacimKopyala} {x.KucukDosyaKopyala} {x.BuyukDosyaKopyala}").ToArray();
    }

    [Fact]
    public void Kaydet_YeniYoluEklerAyniYoluGunceller()
    {
        FormHedefAdresler form = Ac();
        // The padded path is stored as "/veri/a", so saving trims the path.
        Doldur(form, " /veri/a ", true, false, true, false);
        Tikla(form, "btnSave");
        Doldur(form, "/veri/b", false, true, false, true);
        Tikla(form, "btnSave");

        Assert.Equal(new[] { "/veri/a True False True False", "/veri/b False True False True" }, Kayitli());
        Assert.Equal(new[] { "/veri/a", "Evet", "Hayır", "Evet", "Hayır" }, Satirlar(form)[0]);
        Assert.Equal(new[] { "/veri/b", "Hayır", "Evet", "Hayır", "Evet" }, Satirlar(form)[1]);
        Assert.Equal("", Bul<TextBox>(form, "txtAdres").Text);
        ListViewItem satir = Bul<ListView>(form, "listView1").Items[0];
        // Per-cell BackColor takes effect only when UseItemStyleForSubItems is false. Column 1
        // (Aktif true) and column 2 (Hacim false) must differ, while columns 1 and 3, both true,
        // share a color.
        Assert.False(satir.UseItemStyleForSubItems);
        Assert.NotEqual(satir.SubItems[1].BackColor, satir.SubItems[2].BackColor);
        Assert.Equal(satir.SubItems[1].BackColor, satir.SubItems[3].BackColor);

        // Saving an existing path replaces that entry in place instead of adding a third, so the
        // order stays a, then b.
        Doldur(form, "/veri/a", false, true, false, false);
        Tikla(form, "btnSave");

        Assert.Equal(new[] { "/veri/a False True False False", "/veri/b False True False True" }, Kayitli());
        Assert.Equal(new[] { "/veri/a", "Hayır", "Evet", "Hayır", "Hayır" }, Satirlar(form)[0]);
    }

    [Fact]
    public void Secim_YoluVeKutulariDoldurur()
    {
        FormHedefAdresler form = Ac(new() { DosyaYolu = "/veri/a" },
            new() { DosyaYolu = "/veri/b", Aktif = true, KucukDosyaKopyala = true });

        Bul<ListView>(form, "listView1").Items[1].Selected = true;

        Assert.Equal("/veri/b", Bul<TextBox>(form, "txtAdres").Text);
        Assert.True(Bul<CheckBox>(form, "chkAktif").Checked);
        Assert.False(Bul<CheckBox>(form, "chkHacim").Checked);
        Assert.True(Bul<CheckBox>(form, "chkKucuk").Checked);
        Assert.False(Bul<CheckBox>(form, "chkBuyuk").Checked);
    }

    [Fact]
    public void Sil_SeciliYoluListedenVeDosyadanSiler()
    {
        FormHedefAdresler form = Ac(new() { DosyaYolu = "/veri/a" }, new() { DosyaYolu = "/veri/b", Aktif = true });

        Bul<ListView>(form, "listView1").Items[0].Selected = true;
        // Deleting a selected row shows no message box.
        Assert.Equal(0, Tikla(form, "btnSil"));

        Assert.Equal(new[] { "/veri/b True False False False" }, Kayitli());
        Assert.Equal(new[] { "/veri/b", "Evet", "Hayır", "Hayır", "Hayır" }, Satirlar(form).Single());
    }

    [Fact]
    public void BosYolVeSecimsizSil_HicbirSeyDegistirmez()
    {
        FormHedefAdresler form = Ac(new HedefDosyaYol { DosyaYolu = "/veri/a" });
        Doldur(form, "  ", true, true, true, true);

        // A blank path and a delete with nothing selected each show one message box and change
        // nothing. The entry written by Ac stays in the file with all its flags false.
        Assert.Equal(1, Tikla(form, "btnSave"));
        Assert.Equal(1, Tikla(form, "btnSil"));

        Assert.Equal(new[] { "/veri/a False False False False" }, Kayitli());
        Assert.Single(Satirlar(form));
    }
}
