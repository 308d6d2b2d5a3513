/*
 * Tells whether the running executable is one of the host applications. It lowercases the
 * executable's file name without its extension, then matches it exactly against two fixed names or
 * checks that it contains a fixed fragment.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.ResultsModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    [PublicAPI]
    public class Helper
    {
        public static bool IsHostApplication
        {
            get
            {
                var appFileName = Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower();
                return appFileName == "nuo" || appFileName == "numex" || appFileName.Contains("elements");
            }
        }
    }
}
