/*
 * Builds the generator-editing part of GenerationUserControl by chaining child binding sources
 * from _bsGenerators down to the data objects of the domestic hot water and combi generators, then
 * placing one editor control per data object into the heat, DHW and combi tables. Each Create
 * method constructs one object, records it in _disposableControls and, for controls, puts it at
 * column 0 of a fixed row. An editor takes its binding-source field as that field stands when the
 * editor is built, so the matching CreateBindingSources method has to run before the editor group.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView {

    public partial class GenerationUserControl : BindingUserControl, IGenerationView {
        #region Privates

        /// <summary>
        /// Builds the DHW tree. Its root follows the DomesticHotWaterGeneratorData member of
        /// _bsGenerators, and every other source hangs off that root or off the solar system
        /// source. Run this before CreateDhwGroup, or the DHW editors are built on fields that are
        /// not yet assigned.
        /// </summary>
        private void CreateBindingSourcesDhw() {
            // Root of the DHW tree. Every later source in this method descends from it, so it must
            // be created first.
            _bsDhwGeneratorData = new ChildBindingSource(_bsGenerators, "DomesticHotWaterGeneratorData");
            _disposableControls.Add(_bsDhwGeneratorData);

            _bsBoilerDhw = new ChildBindingSource(_bsDhwGeneratorData, "BoilerData");
            _disposableControls.Add(_bsBoilerDhw);

            _bsDhwGasBoilerDhw = new ChildBindingSource(_bsDhwGeneratorData, "DhwGasBoilerData");
            _disposableControls.Add(_bsDhwGasBoilerDhw);

            _bsSolarBoilerDhw = new ChildBindingSource(_bsDhwGeneratorData, "SolarEnergySystemData");
            _disposableControls.Add(_bsSolarBoilerDhw);

            // The auxiliary energy and storage tank sources are grandchildren. They follow members
            // of SolarEnergySystemData, not of the DHW generator data, so _bsSolarBoilerDhw must
            // exist before them.
            _bsAuxiliaryEnergySolarBoilerDhw = new ChildBindingSource(_bsSolarBoilerDhw, "AuxiliaryEnergySolarBoiler");
            _disposableControls.Add(_bsAuxiliaryEnergySolarBoilerDhw);

            _bsStorageTankDhw = new ChildBindingSource(_bsSolarBoilerDhw, "StorageTank");
            _disposableControls.Add(_bsStorageTankDhw);

            _bsCombinedHeatPowerDhw = new ChildBindingSource(_bsDhwGeneratorData, "ChpData");
            _disposableControls.Add(_bsCombinedHeatPowerDhw);

            _bsDirectCollectiveDhw = new ChildBindingSource(_bsDhwGeneratorData, "DhwGasBoilerCollectiveDirectData");
            _disposableControls.Add(_bsDirectCollectiveDhw);

            _bsHeatPumpDhw = new ChildBindingSource(_bsDhwGeneratorData, "HeatPumpData");
            _disposableControls.Add(_bsHeatPumpDhw);

            _bsIndirectCollectiveDhw = new ChildBindingSource(_bsDhwGeneratorData, "IndirectCollectiveDhwSystem");
            _disposableControls.Add(_bsIndirectCollectiveDhw);

            // Here the biomass tank hangs directly off the DHW generator data. The combi tree
            // reaches it through BoilerData instead.
            _bsStorageTankBiomassDhw = new ChildBindingSource(_bsDhwGeneratorData, "StorageTankBiomass");
            _disposableControls.Add(_bsStorageTankBiomassDhw);
        }

        /// <summary>
        /// Mirrors the DHW tree for CombiHeatGeneratorData. It adds AuxiliaryEnergyForHeating and a
        /// second BoilerData source, and it has no collective-DHW sources.
        /// </summary>
        private void CreateBindingSourcesCombi() {
            _bsCombiGeneratorData = new ChildBindingSource(_bsGenerators, "CombiHeatGeneratorData");
            _disposableControls.Add(_bsCombiGeneratorData);

            _bsBoilerCombi = new ChildBindingSource(_bsCombiGeneratorData, "BoilerData");
            _disposableControls.Add(_bsBoilerCombi);

            _bsDhwGasBoilerCombi = new ChildBindingSource(_bsCombiGeneratorData, "DhwGasBoilerData");
            _disposableControls.Add(_bsDhwGasBoilerCombi);

            // A direct member of the combi data with no DHW counterpart. It feeds the combi
            // auxiliary-energy editor.
            _bsAuxiliaryEnergyCombi = new ChildBindingSource(_bsCombiGeneratorData, "AuxiliaryEnergyForHeating");
            _disposableControls.Add(_bsAuxiliaryEnergyCombi);

            _bsSolarBoilerCombi = new ChildBindingSource(_bsCombiGeneratorData, "SolarEnergySystemData");
            _disposableControls.Add(_bsSolarBoilerCombi);

            _bsAuxiliaryEnergySolarBoilerCombi = new ChildBindingSource(_bsSolarBoilerCombi, "AuxiliaryEnergySolarBoiler");
            _disposableControls.Add(_bsAuxiliaryEnergySolarBoilerCombi);

            _bsStorageTankCombi = new ChildBindingSource(_bsSolarBoilerCombi, "StorageTank");
            _disposableControls.Add(_bsStorageTankCombi);

            _bsCombinedHeatPowerCombi = new ChildBindingSource(_bsCombiGeneratorData, "ChpData");
            _disposableControls.Add(_bsCombinedHeatPowerCombi);

            _bsHeatPumpCombi = new ChildBindingSource(_bsCombiGeneratorData, "HeatPumpData");
            _disposableControls.Add(_bsHeatPumpCombi);

            // A second source on the same BoilerData member as _bsBoilerCombi. The combi biomass
            // tank below is chained to this source, not to _bsBoilerCombi.
            _bsBoilerDataCombi = new ChildBindingSource(_bsCombiGeneratorData, "BoilerData");
            _disposableControls.Add(_bsBoilerDataCombi);

            _bsStorageTankBiomassCombi = new ChildBindingSource(_bsBoilerDataCombi, "StorageTankBiomass");
            _disposableControls.Add(_bsStorageTankBiomassCombi);
        }

        /// <summary>
        /// Creates the generator list and fills the panel's client area with it.
        /// </summary>
        private void CreateGeneratorGridList() {
            _grdGenerators = new GeneratorGridListUserControl(_bsGenerationData);
            _disposableControls.Add(_grdGenerators);
            pnlGeneratorsGridList.ClientArea.Controls.Add(_grdGenerators);
            _grdGenerators.Dock = DockStyle.Fill;

            // The grid is constructed with _bsGenerationData but displays _bsGenerators, the
            // parent that the DHW and combi trees take as their root.
            _grdGenerators.SetDataSource(_bsGenerators);
        }

        private void CreateGeneratorPower() {
            // The power editor goes in column 0, row 1 of tblGeneratorData. Each editor receives
            // the shared input mode together with its own binding source.
            _generatorPower = new GeneratorPowerUserControl(_bsGeneratorPower, ComponentInputMode);
            _disposableControls.Add(_generatorPower);
            // tblGeneratorData is separate from the three generator-kind tables filled below, so
            // its row numbering is independent of theirs.
            tblGeneratorData.Controls.Add(_generatorPower, 0, 1);
        }

        /// <summary>
        /// Six heat editors in rows 0 to 5. Rows are passed explicitly, so the call order here does
        /// not decide layout. The _bs…Heat fields must already be assigned when this runs.
        /// </summary>
        private void CreateHeatGroup() {
            CreateChpHeat();
            CreateHeatPumpHeat();
            CreateAuxiliaryEnergyHeat();
            CreateSolarBoilerHeat();
            CreateAuxiliaryEnergySolarBoilerHeat();
            CreateStorageTankHeat();
        }

        /// <summary>
        /// Every editor method follows one pattern: build the control on its binding source and
        /// ComponentInputMode, record it in _disposableControls, then place it at column 0 and a
        /// hard-coded row.
        /// </summary>
        private void CreateChpHeat() {
            _combinedHeatPowerHeat = new CombinedHeatPowerUserControl(_bsCombinedHeatPowerHeat, ComponentInputMode);
            _disposableControls.Add(_combinedHeatPowerHeat);
            tblGeneratorHeat.Controls.Add(_combinedHeatPowerHeat, 0, 0);
        }

        private void CreateHeatPumpHeat() {
            _heatPumpHeat = new HeatPumpUserControl(_bsHeatPumpHeat, ComponentInputMode);
            _disposableControls.Add(_heatPumpHeat);
            tblGeneratorHeat.Controls.Add(_heatPumpHeat, 0, 1);
        }

        private void CreateAuxiliaryEnergyHeat() {
            _auxiliaryEnergyHeat = new AuxiliaryEnergyForHeatingUserControl(_bsAuxiliaryEnergyHeat, ComponentInputMode);
            _disposableControls.Add(_auxiliaryEnergyHeat);
            tblGeneratorHeat.Controls.Add(_auxiliaryEnergyHeat, 0, 2);
        }

        private void CreateSolarBoilerHeat() {
            _solarBoilerHeat = new SolarBoilerUserControl(_bsSolarBoilerHeat, ComponentInputMode);
            _disposableControls.Add(_solarBoilerHeat);
            tblGeneratorHeat.Controls.Add(_solarBoilerHeat, 0, 3);
        }

        private void CreateAuxiliaryEnergySolarBoilerHeat() {
            _auxiliaryEnergySolarBoilerHeat = new AuxiliaryEnergySolarBoilerUserControl(_bsAuxiliaryEnergySolarBoilerHeat, ComponentInputMode);
            _disposableControls.Add(_auxiliaryEnergySolarBoilerHeat);
            tblGeneratorHeat.Controls.Add(_auxiliaryEnergySolarBoilerHeat, 0, 4);
        }

        private void CreateStorageTankHeat() {
            _storageTankHeat = new StorageTankUserControl(_bsStorageTankHeat, ComponentInputMode);
            _disposableControls.Add(_storageTankHeat);
            // Row 5 is the last heat row. A new heat editor needs row 6, or an existing row must
            // be renumbered.
            tblGeneratorHeat.Controls.Add(_storageTankHeat, 0, 5);
        }

        /// <summary>
        /// Eight DHW editors in rows 0 to 7. Unlike the heat and combi groups, there is no
        /// auxiliary-energy-for-heating editor. Instead it has the direct and indirect collective
        /// editors and the biomass tank.
        /// </summary>
        private void CreateDhwGroup() {
            CreateChpDhw();
            CreateHeatPumpDhw();
            CreateSolarBoilerDhw();
            CreateAuxiliaryEnergySolarBoilerDhw();
            CreateStorageTankDhw();
            // Bound to DhwGasBoilerCollectiveDirectData through _bsDirectCollectiveDhw.
            CreateDirectCollectiveDhwBoiler();
            CreateIndirectCollectiveDhw();
            CreateStorageTankBiomassDhw();
        }

        private void CreateChpDhw() {
            _combinedHeatPowerDhw = new CombinedHeatPowerUserControl(_bsCombinedHeatPowerDhw, ComponentInputMode);
            _disposableControls.Add(_combinedHeatPowerDhw);
            tblGeneratorDhw.Controls.Add(_combinedHeatPowerDhw, 0, 0);
        }

        private void CreateHeatPumpDhw() {
            _heatPumpDhw = new HeatPumpUserControl(_bsHeatPumpDhw, ComponentInputMode);
            _disposableControls.Add(_heatPumpDhw);
            tblGeneratorDhw.Controls.Add(_heatPumpDhw, 0, 1);
        }

        private void CreateSolarBoilerDhw() {
            _solarBoilerDhw = new SolarBoilerUserControl(_bsSolarBoilerDhw, ComponentInputMode);
            _disposableControls.Add(_solarBoilerDhw);
            // Rows here differ from the heat table. The solar boiler is row 2 in DHW but row 3 in
            // heat and combi, because DHW has no auxiliary-energy row.
            tblGeneratorDhw.Controls.Add(_solarBoilerDhw, 0, 2);
        }

        private void CreateAuxiliaryEnergySolarBoilerDhw() {
            _auxiliaryEnergySolarBoilerDhw = new AuxiliaryEnergySolarBoilerUserControl(_bsAuxiliaryEnergySolarBoilerDhw, ComponentInputMode);
            _disposableControls.Add(_auxiliaryEnergySolarBoilerDhw);
            tblGeneratorDhw.Controls.Add(_auxiliaryEnergySolarBoilerDhw, 0, 3);
        }

        private void CreateStorageTankDhw() {
            _storageTankDhw = new StorageTankUserControl(_bsStorageTankDhw, ComponentInputMode);
            _disposableControls.Add(_storageTankDhw);
            tblGeneratorDhw.Controls.Add(_storageTankDhw, 0, 4);
        }

        private void CreateDirectCollectiveDhwBoiler() {
            _directCollectiveDhw = new DirectCollectiveDhwBoilerUserControl(_bsDirectCollectiveDhw, ComponentInputMode);
            _disposableControls.Add(_directCollectiveDhw);
            tblGeneratorDhw.Controls.Add(_directCollectiveDhw, 0, 5);
        }

        private void CreateIndirectCollectiveDhw() {
            _indirectCollectiveDhw = new IndirectCollectiveDhwUserControl(_bsIndirectCollectiveDhw, ComponentInputMode);
            _disposableControls.Add(_indirectCollectiveDhw);
            tblGeneratorDhw.Controls.Add(_indirectCollectiveDhw, 0, 6);
        }

        private void CreateStorageTankBiomassDhw() {
            _storageTankBiomassDhw = new StorageTankBiomassUserControl(_bsStorageTankBiomassDhw, ComponentInputMode);
            _disposableControls.Add(_storageTankBiomassDhw);
            // Row 7 is the last DHW row. The direct and indirect collective editors sit in rows 5
            // and 6 above it.
            tblGeneratorDhw.Controls.Add(_storageTankBiomassDhw, 0, 7);
        }

        /// <summary>
        /// Seven combi editors. Rows 0 to 5 match the heat table's layout, and the biomass tank
        /// takes row 6.
        /// </summary>
        private void CreateCombiGroup() {
            CreateChpCombi();
            CreateHeatPumpCombi();
            CreateAuxiliaryEnergyCombi();
            CreateSolarBoilerCombi();
            CreateAuxiliaryEnergySolarBoilerCombi();
            CreateStorageTankCombi();
            CreateStorageTankBiomassCombi();
        }

        private void CreateChpCombi() {
            _combinedHeatPowerCombi = new CombinedHeatPowerUserControl(_bsCombinedHeatPowerCombi, ComponentInputMode);
            _disposableControls.Add(_combinedHeatPowerCombi);
            tblGeneratorCombi.Controls.Add(_combinedHeatPowerCombi, 0, 0);
        }

        private void CreateHeatPumpCombi() {
            _heatPumpCombi = new HeatPumpUserControl(_bsHeatPumpCombi, ComponentInputMode);
            _disposableControls.Add(_heatPumpCombi);
            tblGeneratorCombi.Controls.Add(_heatPumpCombi, 0, 1);
        }

        private void CreateAuxiliaryEnergyCombi() {
            // Uses _bsAuxiliaryEnergyCombi, which follows AuxiliaryEnergyForHeating directly on
            // the combi generator data.
            _auxiliaryEnergyCombi = new AuxiliaryEnergyForHeatingUserControl(_bsAuxiliaryEnergyCombi, ComponentInputMode);
            _disposableControls.Add(_auxiliaryEnergyCombi);
            tblGeneratorCombi.Controls.Add(_auxiliaryEnergyCombi, 0, 2);
        }

        private void CreateSolarBoilerCombi() {
            _solarBoilerCombi = new SolarBoilerUserControl(_bsSolarBoilerCombi, ComponentInputMode);
            _disposableControls.Add(_solarBoilerCombi);
            tblGeneratorCombi.Controls.Add(_solarBoilerCombi, 0, 3);
        }

        private void CreateAuxiliaryEnergySolarBoilerCombi() {
            // Its source descends from _bsSolarBoilerCombi, so it shows the auxiliary energy of
            // the combi solar system.
            _auxiliaryEnergySolarBoilerCombi = new AuxiliaryEnergySolarBoilerUserControl(_bsAuxiliaryEnergySolarBoilerCombi, ComponentInputMode);
            _disposableControls.Add(_auxiliaryEnergySolarBoilerCombi);
            tblGeneratorCombi.Controls.Add(_auxiliaryEnergySolarBoilerCombi, 0, 4);
        }

        private void CreateStorageTankCombi() {
            _storageTankCombi = new StorageTankUserControl(_bsStorageTankCombi, ComponentInputMode);
            _disposableControls.Add(_storageTankCombi);
            tblGeneratorCombi.Controls.Add(_storageTankCombi, 0, 5);
        }

        private void CreateStorageTankBiomassCombi() {
            // Its source descends from BoilerData via _bsBoilerDataCombi, so it shows data only
            // through the combi boiler object. The DHW biomass editor reads its tank straight from
            // the generator data.
            _storageTankBiomassCombi = new StorageTankBiomassUserControl(_bsStorageTankBiomassCombi, ComponentInputMode);
            _disposableControls.Add(_storageTankBiomassCombi);
            // Row 6 is the last combi row. It has no counterpart in the heat table, which ends at
            // row 5.
            tblGeneratorCombi.Controls.Add(_storageTankBiomassCombi, 0, 6);
        }

        #endregion
    }
}
