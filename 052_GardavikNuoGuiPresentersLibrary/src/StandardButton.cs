/*
 * A flag set of standard buttons; All (63) equals the six single-bit buttons OR-ed together,
 * 1+2+4+8+16+32.
 */
using System;

namespace Gardavik.NuoGui.Presenters.Library
{
    [Flags]
    public enum StandardButton
    {
        None          = 0,
        New           = 1,
        Copy          = 2,
        Delete        = 4,
        ExportToExcel = 8,
        Search        = 16,
        ClearFilters  = 32,
        All           = 63
    }
}
