/*
 * Loads the connection fields, mail option, three last-processed timestamps and the check interval
 * into a single settings window, and writes them back on save. The interval is stored in
 * milliseconds in SettingsCls.MySettings but shown and typed in seconds. Saving writes the dates
 * through SetDateStrSettingsToFile and the rest through Serialize. It restarts the main form's
 * timer only when the interval changed. As in FormHedefAdresler, a static reference lets ShowForm
 * reuse an open window.
 */
namespace DagilimGunsonu;

public class FormSettings : Form
{
    public static FormSettings reference;

    private Label label1;
    private TextBox txtVerdaUsername;
    private Label label2;
    private TextBox txtVerdaPassword;
    private Label label3;
    private TextBox txtVerdaUrl;
    private Button btnSave;
    private Label label4;
    private Label label5;
    private DateTimePicker dtpHisse;
    private DateTimePicker dtpViop;
    private CheckBox chkMail;
    private Label label6;
    private DateTimePicker dtpViopAksam;
    private Label label7;
    private TextBox txtVerdaCheckInterval;
    private Label label8;
    private System.ComponentModel.IContainer components = null;

    public FormSettings()
    {
        InitializeComponent();
        reference = this;
    }

    private void FormSettings_Load(object sender, EventArgs e)
    {
        try
        {
            txtVerdaUsername.Text = SettingsCls.MySettings.Username;
            txtVerdaPassword.Text = SettingsCls.MySettings.Password;
            txtVerdaUrl.Text = SettingsCls.MySettings.VerdaUrl;
            chkMail.Checked = SettingsCls.MySettings.MailGonderilsin;
            // Stored milliseconds are shown as seconds; for example, a stored 30000 appears as
            // "30".
            txtVerdaCheckInterval.Text = (SettingsCls.MySettings.VerdaKontrolInterval / 1000).ToString("0");
            dtpViop.Value = SettingsCls.LastViopDate;
            dtpViopAksam.Value = SettingsCls.LastViopAksamDate;
            dtpHisse.Value = SettingsCls.LastHisseDate;
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormSettings_Load", err.Message);
        }
    }

    private void FormSettings_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
            reference = null;
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormSettings_FormClosed", err.Message);
        }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Seconds typed in the box become milliseconds; for example, "30" gives 30000, which
            // is compared with the stored value below.
            int verdaInterval = (txtVerdaCheckInterval.Text.Trim()._ToInt() * 1000);
            SettingsCls.MySettings.Username = txtVerdaUsername.Text.Trim();
            SettingsCls.MySettings.Password = txtVerdaPassword.Text.Trim();
            SettingsCls.MySettings.VerdaUrl = txtVerdaUrl.Text.Trim();
            SettingsCls.MySettings.MailGonderilsin = chkMail.Checked;
            SettingsCls.LastViopDate = dtpViop.Value;
            SettingsCls.LastViopAksamDate = dtpViopAksam.Value;
            SettingsCls.LastHisseDate = dtpHisse.Value;

            // SetTimer runs only on a real change and only when the main form is open; otherwise
            // the new interval is just saved for later use.
            if (SettingsCls.MySettings.VerdaKontrolInterval != verdaInterval)
            {
                SettingsCls.MySettings.VerdaKontrolInterval = verdaInterval;
                MainForm.reference?.SetTimer(verdaInterval);
            }

            // The three dates are persisted by SetDateStrSettingsToFile, separately from the
            // Serialize call that writes the other settings.
            SettingsCls.SetDateStrSettingsToFile();
            SettingsCls.Serialize();
            MessageBox.Show("Ayarlar Kaydedildi.");
        }
        catch (Exception err)
        {
            MessageCls.AddError("FormSettings_btnSave_Click", err.Message);
        }
    }

    /// <summary>
    /// Creates the window only when none is registered, then brings whichever instance is open to
    /// the front.
    /// </summary>
    public static void ShowForm()
    {
        if (reference == null)
        {
            FormSettings j = new();
            j.Show();
        }

        reference?.BringToFront();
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
        this.txtVerdaUsername = new TextBox();
        this.label2 = new Label();
        this.txtVerdaPassword = new TextBox();
        this.label3 = new Label();
        this.txtVerdaUrl = new TextBox();
        this.btnSave = new Button();
        this.label4 = new Label();
        this.label5 = new Label();
        this.dtpHisse = new DateTimePicker();
        this.dtpViop = new DateTimePicker();
        this.chkMail = new CheckBox();
        this.label6 = new Label();
        this.dtpViopAksam = new DateTimePicker();
        this.label7 = new Label();
        this.txtVerdaCheckInterval = new TextBox();
        this.label8 = new Label();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new Point(12, 55);
        this.label1.Name = "label1";
        this.label1.Size = new Size(92, 15);
        this.label1.TabIndex = 10;
        this.label1.Text = "Verda Username";
        // 
        // txtVerdaUsername
        // 
        this.txtVerdaUsername.Location = new Point(140, 52);
        this.txtVerdaUsername.Name = "txtVerdaUsername";
        this.txtVerdaUsername.Size = new Size(147, 23);
        this.txtVerdaUsername.TabIndex = 2;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new Point(12, 83);
        this.label2.Name = "label2";
        this.label2.Size = new Size(89, 15);
        this.label2.TabIndex = 11;
        this.label2.Text = "Verda Password";
        // 
        // txtVerdaPassword
        // 
        this.txtVerdaPassword.Location = new Point(140, 80);
        this.txtVerdaPassword.Name = "txtVerdaPassword";
        this.txtVerdaPassword.Size = new Size(147, 23);
        this.txtVerdaPassword.TabIndex = 3;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new Point(12, 27);
        this.label3.Name = "label3";
        this.label3.Size = new Size(54, 15);
        this.label3.TabIndex = 9;
        this.label3.Text = "Verda Url";
        // 
        // txtVerdaUrl
        // 
        this.txtVerdaUrl.Location = new Point(140, 24);
        this.txtVerdaUrl.Name = "txtVerdaUrl";
        this.txtVerdaUrl.Size = new Size(347, 23);
        this.txtVerdaUrl.TabIndex = 1;
        // 
        // btnSave
        // 
        this.btnSave.Location = new Point(506, 17);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(96, 58);
        this.btnSave.TabIndex = 0;
        this.btnSave.Text = "Kaydet";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new Point(12, 112);
        this.label4.Name = "label4";
        this.label4.Size = new Size(89, 15);
        this.label4.TabIndex = 12;
        this.label4.Text = "Son Hisse Tarihi";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new Point(12, 141);
        this.label5.Name = "label5";
        this.label5.Size = new Size(85, 15);
        this.label5.TabIndex = 13;
        this.label5.Text = "Son Viop Tarihi";
        // 
        // dtpHisse
        // 
        this.dtpHisse.CustomFormat = "dd.MM.yyyy HH:mm:ss";
        this.dtpHisse.Format = DateTimePickerFormat.Custom;
        this.dtpHisse.Location = new Point(140, 109);
        this.dtpHisse.Name = "dtpHisse";
        this.dtpHisse.Size = new Size(147, 23);
        this.dtpHisse.TabIndex = 4;
        // 
        // dtpViop
        // 
        this.dtpViop.CustomFormat = "dd.MM.yyyy HH:mm:ss";
        this.dtpViop.Format = DateTimePickerFormat.Custom;
        this.dtpViop.Location = new Point(140, 138);
        this.dtpViop.Name = "dtpViop";
        this.dtpViop.Size = new Size(147, 23);
        this.dtpViop.TabIndex = 5;
        // 
        // chkMail
        // 
        this.chkMail.AutoSize = true;
        this.chkMail.Location = new Point(301, 54);
        this.chkMail.Name = "chkMail";
        this.chkMail.Size = new Size(112, 19);
        this.chkMail.TabIndex = 8;
        this.chkMail.Text = "Mail Gönderilsin";
        this.chkMail.UseVisualStyleBackColor = true;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new Point(12, 170);
        this.label6.Name = "label6";
        this.label6.Size = new Size(124, 15);
        this.label6.TabIndex = 14;
        this.label6.Text = "Son Viop Akşam Tarihi";
        // 
        // dtpViopAksam
        // 
        this.dtpViopAksam.CustomFormat = "dd.MM.yyyy HH:mm:ss";
        this.dtpViopAksam.Format = DateTimePickerFormat.Custom;
        this.dtpViopAksam.Location = new Point(140, 167);
        this.dtpViopAksam.Name = "dtpViopAksam";
        this.dtpViopAksam.Size = new Size(147, 23);
        this.dtpViopAksam.TabIndex = 6;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new Point(12, 199);
        this.label7.Name = "label7";
        this.label7.Size = new Size(112, 15);
        this.label7.TabIndex = 15;
        this.label7.Text = "Verda Kontrol Sıklığı";
        // 
        // txtVerdaCheckInterval
        // 
        this.txtVerdaCheckInterval.Location = new Point(140, 196);
        this.txtVerdaCheckInterval.Name = "txtVerdaCheckInterval";
        this.txtVerdaCheckInterval.Size = new Size(45, 23);
        this.txtVerdaCheckInterval.TabIndex = 7;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new Point(191, 199);
        this.label8.Name = "label8";
        this.label8.Size = new Size(41, 15);
        this.label8.TabIndex = 0;
        this.label8.Text = "Saniye";
        // 
        // FormSettings
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(614, 450);
        this.Controls.Add(this.chkMail);
        this.Controls.Add(this.dtpViopAksam);
        this.Controls.Add(this.dtpViop);
        this.Controls.Add(this.dtpHisse);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.txtVerdaCheckInterval);
        this.Controls.Add(this.txtVerdaPassword);
        this.Controls.Add(this.txtVerdaUrl);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.txtVerdaUsername);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label1);
        this.Name = "FormSettings";
        this.ShowIcon = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Ayarlar";
        this.FormClosed += new FormClosedEventHandler(this.FormSettings_FormClosed);
        this.Load += new EventHandler(this.FormSettings_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
