/*
 * Converts a bool to Evet/Hayır text or to a green/red cell color, and text back to a bool; _ToInt
 * gives 0 for text it cannot parse.
 */
namespace DagilimGunsonu;

public static class extention
{
    public static string _ToYesNo(bool deger) => deger ? "Evet" : "Hayır";

    public static bool _ToBoolYesNo(this string deger) => deger == "Evet";

    public static Color _ToColor(bool deger) => deger ? Color.LightGreen : Color.LightCoral;

    public static int _ToInt(this string deger) => int.TryParse(deger, out int sayi) ? sayi : 0;
}
