/*
 * Marker attribute for properties, at most one per property, inherited by overrides.
 */
using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class ShowInInspectorAttribute : Attribute {}
