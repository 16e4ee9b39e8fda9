/*
 * Plain types for XmlSerializer: public settable properties and parameterless constructors. A
 * property whose element is missing from Settings.xml keeps the default set here.
 */
namespace DagilimGunsonu;

/// <summary>
/// What SettingsCls.MySettings holds, written to Settings.xml by XmlSerializer.
/// </summary>
public class Settings
{
    public string VerdaUrl { get; set; } = "";
    public string Username { get; set; } = "";
    public string Password { get; set; } = "";
    public bool MailGonderilsin { get; set; }

    /// <summary>
    /// Milliseconds.
    /// </summary>
    public int VerdaKontrolInterval { get; set; } = 30000;

    public List<HedefDosyaYol> HedefDosyaYollari { get; set; } = new();
}

/// <summary>
/// One target path, with an active flag and three copy options that the target window shows as
/// columns.
/// </summary>
public class HedefDosyaYol
{
    public string DosyaYolu { get; set; }
    public bool Aktif { get; set; }
    public bool HacimKopyala { get; set; }
    public bool KucukDosyaKopyala { get; set; }
    public bool BuyukDosyaKopyala { get; set; }
}
