namespace ValueSlider
{
  /// <summary>
  /// State shared by every ParameterSlider: the culture's separators, read once on the first key
  /// press, the flag bits that record which of them are filled, and a count of text commits.
  /// </summary>
  internal static class Module1
  {
    public static int bf;

    public static char bg;

    public static char bh;

    public static uint bi;
  }
}
