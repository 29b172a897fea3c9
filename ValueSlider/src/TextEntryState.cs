namespace ValueSlider
{
  /// <summary>
  /// State shared by every ParameterSlider: the culture's separators, read once on the first key
  /// press, the flag bits that record which of them are filled, and a count of text commits.
  /// </summary>
  internal static class TextEntryState
  {
    public static int CommitCount;

    public static char GroupSeparator;

    public static char DecimalSeparator;

    public static uint SeparatorsRead;
  }
}
