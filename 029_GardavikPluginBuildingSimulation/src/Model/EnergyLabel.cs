/*
 * Grades A to G, where A is 0 and G is 6.
 */
using System;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum EnergyLabel
    {
        A, B, C, D, E, F, G
    } 
}
