/*
 * House side with fixed values; front and rear extensions extend along Y, left and right along X.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum Side
    {
        Left = 0,
        Right = 1,
        Front = 2,
        Rear = 3
    }
}
