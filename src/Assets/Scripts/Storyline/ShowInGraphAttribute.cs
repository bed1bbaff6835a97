/*
 * Class attribute that only stores a graph Type; AllowMultiple lets one class carry several, as
 * BothNode does for two graphs.
 */
using System;
using GraphProcessor;
using UnityEngine;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class ShowInGraphAttribute : Attribute
{
    public Type graphType;
    public ShowInGraphAttribute(Type type)
    {
        graphType = type;
    }
}
