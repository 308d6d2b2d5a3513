/*
 * Holds one module licence: its code, end date, workplace counts, trial flag, and activation and
 * update flags. Setting Code also recomputes ModuleName from a localized conversion of the code,
 * so the two stay in step. ToString renders the record on one line.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Localization;

namespace Gardavik.NuoGui.DomainModel.Library.Modules
{
    public class Module
    {
        private string _code;

        public Module()
        {
        }

        /// <summary>
        /// Assigns through the Code property, so ModuleName is filled here; the parameterless
        /// constructor leaves ModuleName null until Code is set.
        /// </summary>
        public Module(string code, DateTime endDate, int workplaces, int workplacesHome, int workPlacesUsed, bool trial)
            : this()
        {
            Code = code;
            EndDate = endDate;
            Workplaces = workplaces;
            WorkplacesHome = workplacesHome;
            WorkplacesUsed = workPlacesUsed;
            Trial = trial;
        }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                ModuleName = ResourceEnumConverter.ConvertToString(Loader.CodeToModuleCalculation(_code));
            }
        }

        public string ModuleName { get; set; }

        public DateTime EndDate { get; set; }

        public int Workplaces { get; set; }
        public int WorkplacesHome { get; set; }
        public int WorkplacesUsed { get; set; }

        public bool Trial { get; set; }

        public bool Activated { get; set; }

        public bool Updated { get; set; }

        /// <summary>
        /// When Workplaces is zero or less, the word Onbeperkt is printed in place of a count. For
        /// example, used 3, workplaces 5 and home 2 give "3/5 + 2", and home 0 gives "3/5".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2}/{3}{4}",
                Code,
                EndDate.ToString("dd-MM-yyyy"),
                WorkplacesUsed,
                Workplaces > 0 ? Workplaces + (WorkplacesHome > 0 ? " + " + WorkplacesHome : string.Empty) : "Onbeperkt",
                Trial ? " (trial)" : string.Empty
            );
        }
    }
}
