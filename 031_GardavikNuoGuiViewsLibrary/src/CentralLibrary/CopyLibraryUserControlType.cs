/*
 * Names the copy directions offered between the library and a profile or a project.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Views.Library.Properties;

namespace Gardavik.NuoGui.Views.Library.CentralLibrary
{
    public enum CopyLibraryUserControlType
    {
        BetweenLibraryAndProfile,
        BetweenLibraryAndProject,
        FromLibraryToProject
    }
}
