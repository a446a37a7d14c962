using System;
using System.Text;
using IxtaTro.Utils.Log;

public class Coordinate
{
    private double lat;
    public double Lat
    {
        get { return lat; }
        set { lat = value; }
    }
    private double lon;
    public double Lon
    {
        get { return lon; }
        set { lon = value; }
    }

}
/// <summary>
/// Holds the raw reply from the conversion service. x and y are Base64 text that decodes to
/// longitude and latitude numbers.
/// </summary>
public class BLocation
{
    public string error;
    public string x;
    public string y;
    public Coordinate ToCoordinate()
    {
        Coordinate cordinate = new Coordinate();
        try
        {
            if (!string.IsNullOrEmpty(x) && !string.IsNullOrEmpty(y))
            {
                // Parsed as float with the invariant culture, so only about seven significant
                // digits survive. For example, 116.404445 keeps roughly four decimals.
                // Encoding.Default is the machine's ANSI code page.
                cordinate.Lon = float.Parse(Encoding.Default.GetString(Convert.FromBase64String(x)), System.Globalization.CultureInfo.InvariantCulture);
                cordinate.Lat = float.Parse(Encoding.Default.GetString(Convert.FromBase64String(y)), System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        catch (Exception err)
        {
            AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
        }
        return cordinate;
    }
}
