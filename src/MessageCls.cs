namespace DagilimGunsonu;

public static class MessageCls
{
    /// <summary>
    /// Appends one line (time, place, message) to Hatalar.txt beside the program.
    /// </summary>
    public static void AddError(string yer, string mesaj)
    {
        string dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hatalar.txt");
        File.AppendAllText(dosya, $"{DateTime.Now:dd.MM.yyyy HH:mm:ss} {yer} {mesaj}{Environment.NewLine}");
    }
}
