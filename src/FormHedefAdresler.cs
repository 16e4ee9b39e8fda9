/*
 * Keeps a single window for editing the target file paths stored in
 * SettingsCls.MySettings.HedefDosyaYollari, each with four on/off flags. The list view is rebuilt
 * from that settings list on load and after every save or delete. Selecting a row copies its path
 * and flags back into the text box and checkboxes. Save updates the entry with the same trimmed
 * path or appends a new one, and delete removes entries by the selected row's path. Both persist
 * through SettingsCls.Serialize before the view is refreshed.
 */
namespace DagilimGunsonu;

public class FormHedefAdresler : Form
{
    /// <summary>
    /// Set by the constructor and cleared on FormClosed, so it points to the open instance while
    /// one exists; ShowForm relies on this to reuse the window instead of opening a second one.
    /// </summary>
    public static FormHedefAdresler reference;

    private Label label1;
    private TextBox txtAdres;
    private CheckBox chkAktif;
    private ListView listView1;
    private CheckBox chkHacim;
    private CheckBox chkKucuk;
    private CheckBox chkBuyuk;
    private Button btnSave;
    private Button btnSil;
    private System.ComponentModel.IContainer components = null;

    public FormHedefAdresler()
    {
        InitializeComponent();
        reference = this;
    }

    private void FormHedefAdresler_Load(object sender, EventArgs e)
    {
        try
        {
            listView1.View = View.Details;
            listView1.GridLines = true;
            fillListe();
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormHedefAdresler_Load", err.Message);
        }
    }

    private void FormHedefAdresler_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
            reference = null;
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormHedefAdresler_FormClosed", err.Message);
        }
    }

    /// <summary>
    /// Creates a form only when none is registered. The constructor stores the new instance in
    /// reference, so the following BringToFront reaches either the new window or the one already
    /// open.
    /// </summary>
    public static void ShowForm()
    {
        if (reference == null)
        {
            FormHedefAdresler j = new();
            j.Show();
        }

        reference?.BringToFront();
    }

    private void clear()
    {
        txtAdres.Text = "";
        chkAktif.Checked = false;
        chkHacim.Checked = false;
        chkKucuk.Checked = false;
        chkBuyuk.Checked = false;
    }

    /// <summary>
    /// Columns are cleared and added again on every call so repeated refreshes don't stack
    /// duplicate headers. Each row holds the path as item text and four flag cells in the order
    /// Aktif, Hacim, Küçük, Büyük. listView1_SelectedIndexChanged reads them back by sub-item index
    /// 1 to 4, so this order must not change.
    /// </summary>
    private void fillListe()
    {
        try
        {
            listView1.Items.Clear();
            listView1.Columns.Clear();
            listView1.Columns.Add("Hedef Dosya Yolu", 500);
            listView1.Columns.Add("Aktif", 60, HorizontalAlignment.Center);
            listView1.Columns.Add("Hacim", 60, HorizontalAlignment.Center);
            listView1.Columns.Add("Küçük", 60, HorizontalAlignment.Center);
            listView1.Columns.Add("Büyük", 60, HorizontalAlignment.Center);
            listView1.FullRowSelect = true;
            for (int i = 0; i < SettingsCls.MySettings.HedefDosyaYollari.Count; i++)
            {
                HedefDosyaYol adr = SettingsCls.MySettings.HedefDosyaYollari[i];
                // UseItemStyleForSubItems is turned off so each flag cell keeps its own BackColor
                // from _ToColor instead of taking the row's style.
                ListViewItem k = new()
                {
                    Text = adr.DosyaYolu,
                    UseItemStyleForSubItems = false
                };

                k.SubItems.Add(new ListViewItem.ListViewSubItem
                {
                    Text = extention._ToYesNo(adr.Aktif),
                    BackColor = extention._ToColor(adr.Aktif)
                });

                k.SubItems.Add(new ListViewItem.ListViewSubItem
                {
                    Text = extention._ToYesNo(adr.HacimKopyala),
                    BackColor = extention._ToColor(adr.HacimKopyala)
                });

                k.SubItems.Add(new ListViewItem.ListViewSubItem
                {
                    Text = extention._ToYesNo(adr.KucukDosyaKopyala),
                    BackColor = extention._ToColor(adr.KucukDosyaKopyala)
                });

                k.SubItems.Add(new ListViewItem.ListViewSubItem
                {
                    Text = extention._ToYesNo(adr.BuyukDosyaKopyala),
                    BackColor = extention._ToColor(adr.BuyukDosyaKopyala)
                });

                listView1.Items.Add(k);
            }
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormHedefAdresler_fillListe", err.Message);
        }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            string adres = txtAdres.Text.Trim();
            if (adres == "")
            {
                MessageBox.Show("Hedef Dosya Yolunu Doldurmalısınız");
                txtAdres.Focus();
                return;
            }

            // Paths are matched by exact, case-sensitive equality after trimming. Re-saving a
            // listed path only changes its flags, while a path that differs only in letter case is
            // added as a separate entry.
            if (SettingsCls.MySettings.HedefDosyaYollari.Where(x => x.DosyaYolu == adres).Any())
            {
                HedefDosyaYol ad = SettingsCls.MySettings.HedefDosyaYollari.First(x => x.DosyaYolu == adres);
                ad.Aktif = chkAktif.Checked;
                ad.HacimKopyala = chkHacim.Checked;
                ad.KucukDosyaKopyala = chkKucuk.Checked;
                ad.BuyukDosyaKopyala = chkBuyuk.Checked;
            }
            else
            {
                HedefDosyaYol yeni = new()
                {
                    DosyaYolu = adres,
                    Aktif = chkAktif.Checked,
                    HacimKopyala = chkHacim.Checked,
                    KucukDosyaKopyala = chkKucuk.Checked,
                    BuyukDosyaKopyala = chkBuyuk.Checked
                };

                SettingsCls.MySettings.HedefDosyaYollari.Add(yeni);
            }

            // The inputs are cleared and the settings written to disk before the list is rebuilt
            // from the updated in-memory list.
            clear();
            SettingsCls.Serialize();
            fillListe();
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormHedefAdresler_btnSave_Click", err.Message);
        }
    }

    private void btnSil_Click(object sender, EventArgs e)
    {
        try
        {
            if (listView1.SelectedItems.Count < 1)
            {
                MessageBox.Show("Silmek için listeden bir  yol seçin");
                return;
            }

            // Only the first selected row is used. RemoveAll drops every settings entry whose path
            // equals that row's text, so duplicates of the same path are removed together.
            ListViewItem a = listView1.SelectedItems[0];

            SettingsCls.MySettings.HedefDosyaYollari.RemoveAll(x => x.DosyaYolu == a.Text);
            SettingsCls.Serialize();
            fillListe();
            clear();
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormHedefAdresler_ btnSil_Click", err.Message);
        }
    }

    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // An empty selection leaves the inputs untouched rather than clearing them.
            if (listView1.SelectedItems.Count < 1) return;

            ListViewItem a = listView1.SelectedItems[0];
            txtAdres.Text = a.Text;
            // The flags are recovered by parsing the cell text that fillListe wrote with _ToYesNo,
            // so that conversion and _ToBoolYesNo have to stay consistent.
            chkAktif.Checked = a.SubItems[1].Text._ToBoolYesNo();
            chkHacim.Checked = a.SubItems[2].Text._ToBoolYesNo();
            chkKucuk.Checked = a.SubItems[3].Text._ToBoolYesNo();
            chkBuyuk.Checked = a.SubItems[4].Text._ToBoolYesNo();
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormHedefAdresler_listView1_SelectedIndexChanged", err.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.label1 = new Label();
        this.txtAdres = new TextBox();
        this.chkAktif = new CheckBox();
        this.listView1 = new ListView();
        this.chkHacim = new CheckBox();
        this.chkKucuk = new CheckBox();
        this.chkBuyuk = new CheckBox();
        this.btnSave = new Button();
        this.btnSil = new Button();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new Point(19, 15);
        this.label1.Name = "label1";
        this.label1.Size = new Size(65, 15);
        this.label1.TabIndex = 0;
        this.label1.Text = "Dosya Yolu";
        // 
        // txtAdres
        // 
        this.txtAdres.Location = new Point(90, 12);
        this.txtAdres.Name = "txtAdres";
        this.txtAdres.Size = new Size(669, 23);
        this.txtAdres.TabIndex = 1;
        // 
        // chkAktif
        // 
        this.chkAktif.AutoSize = true;
        this.chkAktif.Location = new Point(380, 41);
        this.chkAktif.Name = "chkAktif";
        this.chkAktif.Size = new Size(51, 19);
        this.chkAktif.TabIndex = 2;
        this.chkAktif.Text = "Aktif";
        this.chkAktif.UseVisualStyleBackColor = true;
        // 
        // listView1
        // 
        this.listView1.Dock = DockStyle.Bottom;
        this.listView1.Location = new Point(0, 113);
        this.listView1.Name = "listView1";
        this.listView1.Size = new Size(771, 337);
        this.listView1.TabIndex = 3;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
        // 
        // chkHacim
        // 
        this.chkHacim.AutoSize = true;
        this.chkHacim.Location = new Point(437, 41);
        this.chkHacim.Name = "chkHacim";
        this.chkHacim.Size = new Size(96, 19);
        this.chkHacim.TabIndex = 2;
        this.chkHacim.Text = "Hacim Dosya";
        this.chkHacim.UseVisualStyleBackColor = true;
        // 
        // chkKucuk
        // 
        this.chkKucuk.AutoSize = true;
        this.chkKucuk.Location = new Point(539, 41);
        this.chkKucuk.Name = "chkKucuk";
        this.chkKucuk.Size = new Size(94, 19);
        this.chkKucuk.TabIndex = 2;
        this.chkKucuk.Text = "Kucuk Dosya";
        this.chkKucuk.UseVisualStyleBackColor = true;
        // 
        // chkBuyuk
        // 
        this.chkBuyuk.AutoSize = true;
        this.chkBuyuk.Location = new Point(639, 41);
        this.chkBuyuk.Name = "chkBuyuk";
        this.chkBuyuk.Size = new Size(94, 19);
        this.chkBuyuk.TabIndex = 2;
        this.chkBuyuk.Text = "Buyuk Dosya";
        this.chkBuyuk.UseVisualStyleBackColor = true;
        // 
        // btnSave
        // 
        this.btnSave.Location = new Point(19, 53);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(75, 23);
        this.btnSave.TabIndex = 4;
        this.btnSave.Text = "Kaydet";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // btnSil
        // 
        this.btnSil.Location = new Point(111, 53);
        this.btnSil.Name = "btnSil";
        this.btnSil.Size = new Size(75, 23);
        this.btnSil.TabIndex = 4;
        this.btnSil.Text = "Sil";
        this.btnSil.UseVisualStyleBackColor = true;
        this.btnSil.Click += new EventHandler(this.btnSil_Click);
        // 
        // FormHedefAdresler
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(771, 450);
        this.Controls.Add(this.btnSil);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.listView1);
        this.Controls.Add(this.chkBuyuk);
        this.Controls.Add(this.chkKucuk);
        this.Controls.Add(this.chkHacim);
        this.Controls.Add(this.chkAktif);
        this.Controls.Add(this.txtAdres);
        this.Controls.Add(this.label1);
        this.Name = "FormHedefAdresler";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Hedef Adresleri Düzenle";
        this.FormClosed += new FormClosedEventHandler(this.FormHedefAdresler_FormClosed);
        this.Load += new EventHandler(this.FormHedefAdresler_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
