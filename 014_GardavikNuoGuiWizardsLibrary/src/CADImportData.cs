/*
 * Holds the data for an AutoCAD import wizard. Each instance owns one ImportAgent, created along
 * with the object, and an AcDrawing held as Model.
 */
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.AutoCad;
using WW;
using Gardavik.NuoGui.Wizards.Library.Properties;
using Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.NuoGui.Wizards.Library
{
    public class CADImportData : WizardDataObject
    {
        /// <summary>
        /// Readonly and assigned only in the constructor, so the same agent serves the whole life
        /// of this object and is never null.
        /// </summary>
        private readonly ImportAgent importAgent;

        public ImportAgent ImportAgent
        {
            get
            {
                return this.importAgent;
            }
        }
        private AcDrawing model;

        /// <summary>
        /// This setter has no change check and makes no OnPropertyChanged call. The value stays
        /// null until a caller assigns it.
        /// </summary>
        public AcDrawing Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        public CADImportData()
        {
            this.importAgent = new ImportAgent();
        }

        public override void SetDefaultValues()
        {
            NoPropertyChanged = true;
            NoPropertyChanged = false;
        }
    }
}
