#pragma warning disable 28251

#pragma warning disable 108

#pragma warning disable 114

#pragma warning disable 1591

namespace ValueSlider
{
  using System;

  /// <summary>
  /// Carries the parameter name and its float value; ToString returns only the name.
  /// </summary>
  public class MyPropertyChangedEventArgs : EventArgs
  {
    protected float val;

    protected string propertyName;

    public MyPropertyChangedEventArgs(string str, float v)
    {
      this.propertyName = str;
      this.val = v;
    }

    public override string ToString() => this.propertyName;

    public float GetValue() => this.val;
  }
}
