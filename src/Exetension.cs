/// <summary>
/// Inserts five colons into a MAC string: "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E".
/// </summary>
public static class Exetension 
{
    public static string ConvertMACWithDevider(this string _string)
    {
        for (int i = 0, j = 2; i < 5; j += 2)
        {
            _string= _string.Insert(j + i, ":");
            i++;
        }
        return _string;
    }
}
