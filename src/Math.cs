/// <summary>
/// AS3's Math, for the files written against it. It is in the global namespace so that it, not
/// System.Math, answers Math.max and the like in files that also use System.
/// </summary>
public static class Math
{
    public static double PI = System.Math.PI;
    private static System.Random _random = new System.Random();

    /// <summary>A number in [0, 1).</summary>
    public static double random()
    {
        return _random.NextDouble();
    }

    public static int max(int a, int b) { return System.Math.Max(a, b); }
    public static float max(float a, float b) { return System.Math.Max(a, b); }
    public static double max(double a, double b) { return System.Math.Max(a, b); }

    public static int min(int a, int b) { return System.Math.Min(a, b); }
    public static float min(float a, float b) { return System.Math.Min(a, b); }
    public static double min(double a, double b) { return System.Math.Min(a, b); }

    public static float pow(float x, float y) { return (float)System.Math.Pow(x, y); }

    /// <summary>Rounds halves up, as AS3 does (-2.5 gives -2).</summary>
    public static double round(double x) { return System.Math.Floor(x + 0.5); }

    public static double floor(double x) { return System.Math.Floor(x); }
}
