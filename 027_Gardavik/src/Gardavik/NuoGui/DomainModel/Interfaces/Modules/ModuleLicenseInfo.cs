/*
 * Holds one module's license figures and renders them as a single summary line; the shorter
 * constructor leaves ModuleName null, and Activated and Updated stay false until set.
 */
using System;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Interfaces.Properties;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Expiration date and workplace count.
    /// </summary>
    public class ModuleLicenseInfo
    {
        public ModuleLicenseInfo(string code, DateTime endDate, int workplaces, int workplacesHome, int workPlacesUsed, bool trial)
            : this(code, null, endDate, workplaces, workplacesHome, workPlacesUsed, trial)
        {
        }

        public ModuleLicenseInfo(string code, string name, DateTime endDate, int workplaces, int workplacesHome, int workPlacesUsed, bool trial)
        {
            Code = code;
            ModuleName = name;
            EndDate = endDate;
            Workplaces = workplaces;
            WorkplacesHome = workplacesHome;
            WorkplacesUsed = workPlacesUsed;
            Trial = trial;
        }

        public string Code { get; }
        public string ModuleName { get; }
        public DateTime EndDate { get; set; }
        public int Workplaces { get; set; }
        public int WorkplacesHome { get; set; }
        public int WorkplacesUsed { get; set; }
        public bool Trial { get; set; }
        public bool Activated { get; set; }
        public bool Updated { get; set; }
        
        public override string ToString()
        {
            // Workplaces of 0 or less show the localized unlimited text and drop any home seats;
            // for example, 5 workplaces, 2 home, 3 used and trial give "3/5 + 2 (trial)" after the
            // code and date.
            var home = WorkplacesHome > 0 ? $"{Workplaces} + {WorkplacesHome}" : Workplaces.ToString(CultureInfo.CurrentCulture);
            var workplaces = Workplaces > 0 ? home : Properties.Resources.ModuleLicenseInfo_Unlimited;
            var isTrial = Trial ? " (trial)" : string.Empty;

            // The custom pattern fixes the order as day-month-year with literal dashes, whatever
            // the current culture.
            return $"{Code} {EndDate:dd-MM-yyyy} {WorkplacesUsed}/{workplaces}{isTrial}";
        }
    }
}
