/*
 * Holds the fields of one label template and reads column values from a data row as strings.
 */
namespace RoboNetBurner;

public class LabelDetails
{
    public short ID;
    public string StdName;
    public string Beschreibung = "";
    public string Feld1 = "";
    public string Feld2 = "";
    public string Feld3 = "";
    public string Feld4 = "";
    public string Feld5 = "";
    public string Feld6 = "";
    public short AnzahlFelder;

    public static string Wert(System.Data.DataRow reihe, string spalte)
    {
        // Returns an empty string when the row is null, the column is missing or its value is
        // DBNull.
        if (reihe is null || !reihe.Table.Columns.Contains(spalte) || reihe.IsNull(spalte))
        {
            return "";
        }
        return reihe[spalte].ToString();
    }
}
