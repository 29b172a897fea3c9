/*
 * Carries a parameter name and a float value for change events; ToString returns the name and
 * GetValue returns the value.
 */
namespace ValueSlider
{
  using System;

  public class MyPropertyChangedEventArgs : EventArgs
  {
    protected float val;

    protected string propertyName;

    public MyPropertyChangedEventArgs(string propertyName, float value)
    {
      this.propertyName = propertyName;
      this.val = value;
    }

    public override string ToString() => this.propertyName;

    public float GetValue() => this.val;
  }
}
