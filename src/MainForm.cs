/*
 * The program's main window. On load it starts the timer with the interval stored in
 * SettingsCls.MySettings, and its two buttons open the settings window and the target-address
 * window through their static ShowForm methods. Each of the three handlers catches its exception
 * and writes it to Hatalar.txt through MessageCls.AddError, so the exception does not reach the
 * message loop.
 */
namespace DagilimGunsonu;

/// <summary>
/// The main window: opens the settings and target windows and owns the Verda check timer. The
/// check that the timer drives is not among the project's files, so the timer has no Tick handler.
/// </summary>
public class MainForm : Form
{
    /// <summary>
    /// Set in the constructor to the latest MainForm built, and not cleared when that form closes;
    /// the tests reach the running window through it.
    /// </summary>
    public static MainForm reference;

    private Button btnAyarlar;
    private Button btnHedefAdresler;
    private System.Windows.Forms.Timer timer1;
    private System.ComponentModel.IContainer components = null;

    public MainForm()
    {
        InitializeComponent();
        reference = this;
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        try
        {
            // Program.Main has already read Settings.xml, so this is the stored interval, or 30000
            // when the file is absent. A stored value below 1 throws here before Start, so the
            // error is logged and the timer is never started.
            SetTimer(SettingsCls.MySettings.VerdaKontrolInterval);
        }
        catch (Exception err)
        {
            MessageCls.AddError("MainForm_Load", err.Message);
        }
    }

    /// <summary>
    /// Gives the timer a new interval in milliseconds and restarts it. Below 1 the timer throws
    /// and keeps its old interval.
    /// </summary>
    public void SetTimer(int interval)
    {
        timer1.Interval = interval;
        // Stopping and then starting makes the new interval count from now, even when the timer is
        // already running.
        timer1.Stop();
        timer1.Start();
    }

    private void btnAyarlar_Click(object sender, EventArgs e)
    {
        try
        {
            FormSettings.ShowForm();
        }
        catch (Exception err)
        {
            MessageCls.AddError("MainForm_btnAyarlar_Click", err.Message);
        }
    }

    private void btnHedefAdresler_Click(object sender, EventArgs e)
    {
        try
        {
            FormHedefAdresler.ShowForm();
        }
        catch (Exception err)
        {
            MessageCls.AddError("MainForm_btnHedefAdresler_Click", err.Message);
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
        this.components = new System.ComponentModel.Container();
        this.btnAyarlar = new Button();
        this.btnHedefAdresler = new Button();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // btnAyarlar
        // 
        this.btnAyarlar.Location = new Point(12, 12);
        this.btnAyarlar.Name = "btnAyarlar";
        this.btnAyarlar.Size = new Size(120, 40);
        this.btnAyarlar.TabIndex = 0;
        this.btnAyarlar.Text = "Ayarlar";
        this.btnAyarlar.UseVisualStyleBackColor = true;
        this.btnAyarlar.Click += new EventHandler(this.btnAyarlar_Click);
        // 
        // btnHedefAdresler
        // 
        this.btnHedefAdresler.Location = new Point(138, 12);
        this.btnHedefAdresler.Name = "btnHedefAdresler";
        this.btnHedefAdresler.Size = new Size(120, 40);
        this.btnHedefAdresler.TabIndex = 1;
        this.btnHedefAdresler.Text = "Hedef Adresler";
        this.btnHedefAdresler.UseVisualStyleBackColor = true;
        this.btnHedefAdresler.Click += new EventHandler(this.btnHedefAdresler_Click);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(272, 66);
        this.Controls.Add(this.btnHedefAdresler);
        this.Controls.Add(this.btnAyarlar);
        this.Name = "MainForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Dağılım Günsonu";
        this.Load += new EventHandler(this.MainForm_Load);
        this.ResumeLayout(false);
    }
}
