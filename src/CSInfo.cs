/// <summary>
/// Nine static strings shared process-wide, so every Lua instance of it sees the same values.
/// </summary>
public class CSInfo
{
    public static string Location;
    public static string Val1;
    public static string Val2;
    public static string Val3;
    public static string Val4;
    public static string Val5;
    public static string Val6;
    public static string Val7;
    public static string Val8;
}
