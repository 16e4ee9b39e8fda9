using System.Globalization;
using System.Xml.Serialization;

namespace DagilimGunsonu;

/// <summary>
/// The stored settings: MySettings in Settings.xml and the last processed dates in Tarihler.txt,
/// both beside the program. A reader keeps the defaults where its file is absent.
/// </summary>
public static class SettingsCls
{
    private const string TarihFormat = "dd.MM.yyyy HH:mm:ss";

    public static Settings MySettings = new();
    public static DateTime LastHisseDate = DateTime.Today;
    public static DateTime LastViopDate = DateTime.Today;
    public static DateTime LastViopAksamDate = DateTime.Today;

    private static string SettingsDosya => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml");
    private static string TarihDosya => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tarihler.txt");

    public static void Serialize()
    {
        using StreamWriter yazici = new(SettingsDosya);
        new XmlSerializer(typeof(Settings)).Serialize(yazici, MySettings);
    }

    public static void Deserialize()
    {
        MySettings = new();
        if (!File.Exists(SettingsDosya)) return;

        using StreamReader okuyucu = new(SettingsDosya);
        MySettings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(okuyucu);
    }

    /// <summary>
    /// One date a line: Hisse, Viop, Viop Akşam.
    /// </summary>
    public static void SetDateStrSettingsToFile()
    {
        File.WriteAllLines(TarihDosya, new[] { LastHisseDate, LastViopDate, LastViopAksamDate }
            .Select(x => x.ToString(TarihFormat, CultureInfo.InvariantCulture)));
    }

    public static void GetDateStrSettingsFromFile()
    {
        LastHisseDate = LastViopDate = LastViopAksamDate = DateTime.Today;
        if (!File.Exists(TarihDosya)) return;

        DateTime[] tarihler = File.ReadAllLines(TarihDosya)
            .Select(x => DateTime.ParseExact(x, TarihFormat, CultureInfo.InvariantCulture)).ToArray();
        LastHisseDate = tarihler[0];
        LastViopDate = tarihler[1];
        LastViopAksamDate = tarihler[2];
    }
}
