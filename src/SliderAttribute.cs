/*
 * Property attribute that carries a minimum and maximum for a slider.
 */
using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class SliderAttribute : Attribute
{
	/// <summary>
	/// Min and Max are stored as given; nothing checks that Min is at most Max.
	/// </summary>
	public float Min;
	public float Max;

	public SliderAttribute(float min, float max)
	{
		Min = min;
		Max = max;
	}
}
