/*
 * Binds a building object to the view's controls, groups the address fields, and hides rows that
 * the licensed calculation modules and the heat-loss method do not need. SetBuilding sets the
 * object on the shared ViewBindingSource and hands the building to two template containers. The
 * binding paths declared in SetBindings are resolved against that object. UpdateControls asks the
 * presenter which modules are licensed and used, then switches control visibility while layout is
 * suspended. The remaining handlers open an external link and restrict or validate what is typed
 * into text editors.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using log4net;
using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingView
{
	public partial class BuildingUserControl : ViewComponentBase, IBuildingView
	{
		/// <summary>
		/// Builds a nested ControlSet tree and assigns it to ViewControlContainer.Set. Each
		/// ControlInfo pairs a control with an optional property path on the bound object, and
		/// dotted paths reach into nested objects such as VisitAddress. Labels and unit labels get
		/// no path, so they carry no binding and only belong to their row's set.
		/// </summary>
		private void SetBindings()
		{
			// Each dimension and area row is built with RelevancyModeType.Full, unlike the name,
			// address and sign-out rows, which use the default ControlSet constructor.
			ViewControlContainer.Set = new ControlSet
			{
				new ControlSet
				{
					// The title label is bound to the same "Name" path as txtName, so it shows the
					// building name rather than fixed text.
					new ControlInfo(lblTitle, "Name")
				},
				new ControlSet
				{
					new ControlInfo(lblName),
					new ControlInfo(txtName, "Name")
				},
				new ControlSet
				{
					new ControlInfo(lblDescription),
					new ControlInfo(txtDescription, "Description")
				},
				new ControlSet
				{
					new ControlInfo(lblLocation),
					new ControlInfo(txtLocation, "Location")
				},
				new ControlSet
				{
					new ControlInfo(chkHasUserDefinedBuildingDimensions, "HasUserDefinedBuildingDimensions")
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblBuildingLength),
					new ControlInfo(uneBuildingLength, "ActualBuildingLength"),
					new ControlInfo(lblBuildingLengthUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblBuildingWidth),
					new ControlInfo(uneBuildingWidth, "ActualBuildingWidth"),
					new ControlInfo(lblBuildingWidthUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblTopFloorHeight),
					new ControlInfo(uneTopFloorHeight, "ActualTopFloorHeight"),
					new ControlInfo(lblTopFloorHeightUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblBuildingHeight),
					new ControlInfo(uneBuildingHeight, "ActualBuildingHeight"),
					new ControlInfo(lblBuildingHeightUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblGrossBuildingPerimeter),
					new ControlInfo(uneGrossBuildingPerimeter, "ActualGrossBuildingPerimeter"),
					new ControlInfo(lblGrossBuildingPerimeterUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblGrossBuildingGroundArea),
					new ControlInfo(uneGrossBuildingGroundArea, "ActualGrossBuildingGroundArea"),
					new ControlInfo(lblGrossBuildingGroundAreaUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblGrossBuildingVolume),
					new ControlInfo(uneGrossBuildingVolume, "ActualGrossBuildingVolume"),
					new ControlInfo(lblGrossBuildingVolumeUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblBuildingUsageArea),
					new ControlInfo(uneBuildingUsageArea, "ActualUsageArea"),
					new ControlInfo(lblBuildingUsageAreaUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblBuildingHabitableSpaceArea),
					new ControlInfo(uneBuildingHabitableSpaceArea, "ActualHabitableSpaceArea"),
					new ControlInfo(lblBuildingHabitableSpaceAreaUnit)
				},
				new ControlSet(RelevancyModeType.Full)
				{
					new ControlInfo(lblBuildingNumberOfFloors),
					new ControlInfo(uneBuildingNumberOfFloors, "ActualNumberOfFloors")
				},
				new ControlSet
				{
					new ControlInfo(lblAddress),
					new ControlInfo(txtAddress, "VisitAddress.Street"),
					new ControlInfo(lblNr),
					new ControlInfo(txtAddressNumber, "VisitAddress.Number"),
					new ControlInfo(lblSup),
					new ControlInfo(txtAddressNumberAddition, "VisitAddress.Postfix"),
				},
				new ControlSet
				{
					new ControlInfo(lblAddressZipcodeCity),
					new ControlInfo(txtAddressZipcode, "VisitAddress.PostalCode"),
					new ControlInfo(txtAddressCity, "VisitAddress.City"),
				},
				new ControlSet
				{
					new ControlInfo(lblAddressProvince),
					new ControlInfo(txtAddressProvince, "VisitAddress.ProvinceCountyState"),
				},
				new ControlSet
				{
					new ControlInfo(lblAddressCountry),
					new ControlInfo(txtAddressCountry, "VisitAddress.Country"),
				},
				new ControlSet
				{
					new ControlInfo(lblBuildingId),
					new ControlInfo(txtBuildingId, "VisitAddress.BuildingId"),
				},
				new ControlSet
				{
					new ControlInfo(lblResidenceId),
					new ControlInfo(txtResidenceId, "VisitAddress.ResidenceId"),
				},
				new ControlSet(egbSignOutProtocol)
				{
					new ControlSet
					{
						// This nested set is constructed with egbSignOutProtocol, which places
						// these rows under that group box. Every path here resolves through
						// BuildingSignOutProtocol on the bound building.
						new ControlInfo(lblYearOfBuilding),
						new ControlInfo(uneYearOfBuilding, "BuildingSignOutProtocol.YearOfBuilding")
					},
					new ControlSet
					{
						new ControlInfo(chkHasRenovation, "BuildingSignOutProtocol.HasRenovation")
					},
					new ControlSet
					{
						new ControlInfo(uneYearOfRenovation, "BuildingSignOutProtocol.YearOfRenovation")
					},
					new ControlSet
					{
						new ControlInfo(lblClassificationCode),
						new ControlInfo(txtClassificationCode, "BuildingSignOutProtocol.ClassificationCode")
					},
					new ControlSet
					{
						new ControlInfo(chkHasPublicFunction, "BuildingSignOutProtocol.HasPublicFunction")
					},
					new ControlSet
					{
						new ControlInfo(lblOwnership),
						new ControlInfo(cmbOwnership, "BuildingSignOutProtocol.Ownership")
					},
					new ControlSet
					{
						new ControlInfo(lblAverageRc),
						new ControlInfo(cmbAverageRc, "BuildingSignOutProtocol.AverageRc"),
						new ControlInfo(lblAverageRcUnit)
					}
				}
			};
		}

		/// <summary>
		/// Registers txtAddress and txtAddressZipcode on their own and attaches the other address
		/// editors to them. The second argument names the control that the first one is grouped
		/// with: the number and addition go with the street, and the city goes with the postal
		/// code.
		/// </summary>
		private void CreateControlGroups()
		{
			ViewControlGroups.Add(txtAddress);
			ViewControlGroups.Add(txtAddressNumber, txtAddress);
			ViewControlGroups.Add(txtAddressNumberAddition, txtAddress);

			ViewControlGroups.Add(txtAddressZipcode);
			ViewControlGroups.Add(txtAddressCity, txtAddressZipcode);
		}

		public override void SetProjectSettings(ProjectSettings settings)
		{
			// The base settings are applied first, then the same settings are passed to both
			// template containers.
			base.SetProjectSettings(settings);

            _templateContainerBuildingControl.SetProjectSettings(settings);
            _templateContainerBuildingRequirements.SetProjectSettings(settings);
		}

		private BuildingViewPresenter ViewPresenter
		{
			// Casts the base presenter to BuildingViewPresenter. The cast throws if a presenter of
			// another type was assigned.
			get { return (BuildingViewPresenter) base.ViewPresenter; }
		}

		protected override void UpdateControls()
		{
			base.UpdateControls();
			// Layout is suspended on this control and its children so that the many visibility
			// changes below cause one layout pass. The ResumeLayout(true) call at the end forces
			// that pass.
			SuspendLayout();

			ControlsHelper.SuspendLayoutChildren(Controls);

			// These three flags are computed once and reused both for the tab visibility and for
			// the building-height rule inside each heat-loss branch.
			var hasForDataInput = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.ADTV);
			var hasForDataOutput = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.CampusHeatLossData);
			var hasExposedDataForDataOutput = ExposedDataIsUsed(ExposedDataType.BuildingDataExposedData);

			// Building control must always be shown if there's a module that uses the building for data input or output
			ultraTabControl1.Tabs[BuildingControlKey].Visible =  hasForDataInput || hasForDataOutput;

			// Apart from the tab visibility, this method only sets Visible to false. It never
			// shows a control again.
			var hasHeatLoss = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.HeatLossEngine);
			if (hasHeatLoss)
			{
				var method = ViewPresenter.GetHeatLossCalculationMethod();
				var detail = ViewPresenter.GetHeatLossCalculationDetail();
				var nonResidential = ViewPresenter.GetIsNonResidential(); // if false, we are residential!
        
				// Method2012 hides the year of building, renovation, length, width, perimeter,
				// ground area, volume and average Rc rows.
				if (method == HeatLossCalculationMethod.Method2012)
				{
					lblYearOfBuilding.Visible = false;
					uneYearOfBuilding.Visible = false;

					chkHasRenovation.Visible = false;
					uneYearOfRenovation.Visible = false;

					lblBuildingLength.Visible = false;
					uneBuildingLength.Visible = false;
					lblBuildingLengthUnit.Visible = false;

					lblBuildingWidth.Visible = false;
					uneBuildingWidth.Visible = false;
					lblBuildingWidthUnit.Visible = false;

					// Building height stays visible when ADTV is used for input or building
					// exposed data is used. Example: hasForDataInput true and
					// hasExposedDataForDataOutput false skips this block.
					if (!hasForDataInput && !hasExposedDataForDataOutput)
					{
						lblBuildingHeight.Visible = false;
						uneBuildingHeight.Visible = false;
						lblBuildingHeightUnit.Visible = false;
					}

					lblGrossBuildingPerimeter.Visible = false;
					uneGrossBuildingPerimeter.Visible = false;
					lblGrossBuildingPerimeterUnit.Visible = false;

					lblGrossBuildingGroundArea.Visible = false;
					uneGrossBuildingGroundArea.Visible = false;
					lblGrossBuildingGroundAreaUnit.Visible = false;

					lblGrossBuildingVolume.Visible = false;
					uneGrossBuildingVolume.Visible = false;
					lblGrossBuildingVolumeUnit.Visible = false;

					lblAverageRc.Visible = false;
					cmbAverageRc.Visible = false;
					lblAverageRcUnit.Visible = false;
				}

				// Method2023 keeps the year of building, perimeter, ground area and volume rows,
				// but hides renovation, length, width, average Rc and top floor height.
				if (method == HeatLossCalculationMethod.Method2023)
				{
					// Geen renovatie.
					chkHasRenovation.Visible = false;
					uneYearOfRenovation.Visible = false;

					// Niet relevant voor high-level verliesberekening.
					lblBuildingLength.Visible = false;
					uneBuildingLength.Visible = false;
					lblBuildingLengthUnit.Visible = false;

					// Niet relevant voor high-level verliesberekening.
					lblBuildingWidth.Visible = false;
					uneBuildingWidth.Visible = false;
					lblBuildingWidthUnit.Visible = false;

					if (!hasForDataInput && !hasExposedDataForDataOutput)
					{
						lblBuildingHeight.Visible = false;
						uneBuildingHeight.Visible = false;
						lblBuildingHeightUnit.Visible = false;
					}

					// These use the "highlighted" variant of the module check, which is separate
					// from the licensed-and-used flags computed above.
					var buildingNeedsPositionInPutForCalculations = ViewPresenter.ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType.HeatLossEngine);
					var buildingNeedsPositionInPutForData = ViewPresenter.ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType.ADTV);

					// When the heat-loss engine is highlighted but ADTV is not, the height label
					// colours are reset to Color.Empty. Color.Empty means no explicit colour, so
					// any foreground colour set elsewhere is cleared.
					if (!buildingNeedsPositionInPutForData && buildingNeedsPositionInPutForCalculations)
					{
						lblBuildingHeight.Appearance.ForeColor = System.Drawing.Color.Empty;
						lblBuildingHeightUnit.Appearance.ForeColor = System.Drawing.Color.Empty;
					}
          
					// De gemiddelde Rc heeft alleen zin in gedetailleerde verliesberekeningen.
					lblAverageRc.Visible = false;
					cmbAverageRc.Visible = false;
					lblAverageRcUnit.Visible = false;          
					lblTopFloorHeight.Visible = false;
					uneTopFloorHeight.Visible = false;
					lblTopFloorHeightUnit.Visible = false;
				}

				// The number-of-floors row is shown only under Method2023.
				if (method != HeatLossCalculationMethod.Method2023)
				{
					lblBuildingNumberOfFloors.Visible = false;
					uneBuildingNumberOfFloors.Visible = false;
				}

				// The usage-area row needs Method2023 and a detail level other than EnvelopeLevel.
				if (method != HeatLossCalculationMethod.Method2023 || detail == HeatLossCalculationDetail.EnvelopeLevel)
				{
					lblBuildingUsageArea.Visible = false;
					uneBuildingUsageArea.Visible = false;
					lblBuildingUsageAreaUnit.Visible = false;
				}

				// The habitable-area row additionally needs a residential building. Example:
				// Method2023, a non-envelope detail level and nonResidential true still hides it.
				if (method != HeatLossCalculationMethod.Method2023 || detail == HeatLossCalculationDetail.EnvelopeLevel || nonResidential)
				{
					lblBuildingHabitableSpaceArea.Visible = false;
					uneBuildingHabitableSpaceArea.Visible = false;
					lblBuildingHabitableSpaceAreaUnit.Visible = false;
				}
			}
			
			ControlsHelper.ResumeLayoutChildren(Controls);
			ResumeLayout(true);
		}

		public Building Building
		{
			// This returns null while the data source is the Building type itself, which is the
			// case after SetBuilding(null).
			get { return ViewBindingSource.DataSource as Building; }
		}

		/// <summary>
		/// Treats ExposedDataType as bit flags and returns true only when every bit of the
		/// requested value is set in UsedExposedTypes. Example: if A|B is used, asking for A
		/// returns true.
		/// </summary>
		private bool ExposedDataIsUsed(ExposedDataType exposedDataType)
		{
			var usedExposedTypes = ViewPresenter.UsedExposedTypes;
			return (usedExposedTypes & exposedDataType) == exposedDataType;
		}
		
		public void SetBuilding(Building building)
		{
			// With null, a Type is bound instead of an instance, so bindings keep their property
			// layout with no object behind them. The template containers are left holding the
			// previous building in that case.
			if (building == null)
			{
				ViewBindingSource.DataSource = typeof (Building);
				return;
			}
			ViewBindingSource.DataSource = building;
			// Each container's aspect data source is set before SetObject gives it the whole
			// building.
			_templateContainerBuildingRequirements.SetTemplateAspectDataSource(building.Requirements);
			_templateContainerBuildingControl.SetTemplateAspectDataSource(building.Control);
			_templateContainerBuildingRequirements.SetObject(building);
			_templateContainerBuildingControl.SetObject(building);
		}

        private void VisitLink()
        {
            // The link is marked visited before Process.Start opens the configured address.
            lnkBagWeb.LinkVisited = true;
            Process.Start(ApplicationSettings.LinkToBagWeb);
        }
    
        private void NumberOfDigitsValidating(object sender, CancelEventArgs e)
        {
          // Accepts exactly 16 characters. Any other length sets an error whose text includes the
          // actual count, for example 15 characters produces a message containing 15. An empty
          // string clears the error, and e.Cancel is never set, so focus can still leave the
          // editor.
          var numberOfDigits = ((UltraTextEditor)sender).TextLength;
          errorProvider.SetError((UltraTextEditor)sender, (numberOfDigits != 16) ? string.Format(BuildingUserControlResources.IncorrectNumberOfDigitsFormat,numberOfDigits) : string.Empty);
        }

        private void DigitsKeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the key. Only digits and backspace (character 8)
            // get through, so pasted text is not filtered here.
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != (char) 08;
        }

        private void DigitsAndPointsKeyPress(object sender, KeyPressEventArgs e)
        {
            // Also lets '.' through, with no limit on how many points are typed.
            e.Handled = (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('.')) && e.KeyChar != (char)08;
        }

        protected override void Dispose(bool disposing)
		{
			// Disposes the designer component container only on explicit disposal, then lets the
			// base class release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
  }
}
