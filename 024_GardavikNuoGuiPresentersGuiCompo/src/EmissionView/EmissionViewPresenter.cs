/*
 * Presents a room's emission settings. The constructor binds the view either to the aspect type or
 * to a list of emission templates. It also fills four lookup binding sources from a library chosen
 * by the view's input mode. SetObject then points the view at a room's emission aspect. The
 * schedule and device methods read or change the emission data of CurrentObject, which is either
 * an aspect or a template item. Device names combine a type text with an optional subtype text,
 * and FilterLookupLists narrows the distribution-net lists to nets that suit a device type and
 * low-temperature flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EmissionView
{
    public class EmissionViewPresenter : PresenterTemplateBase
    {
        public EmissionViewPresenter(IEmissionView view)
            : base(view)
        {
            // In combined input-and-library mode the view is bound to the aspect type itself
            // rather than to a concrete list; every other mode shows the emission templates of its
            // own mode's source.
            if (view.ViewInputMode == ComponentInputModeType.InputAndLibrary)
            {
                view.SetSource(typeof (Aspect<EmissionData>));
            }
            else
            {
                view.SetSource(GetTemplateList(false));
            }

            // Lookup lists have no combined source, so InputAndLibrary falls back to Library while
            // any other mode passes through unchanged; FilterLookupLists repeats this mapping so
            // its filtered lists come from the same libraries.
            ComponentInputModeType inputMode = view.ViewInputMode == ComponentInputModeType.InputAndLibrary
                                                   ? ComponentInputModeType.Library
                                                   : view.ViewInputMode;
            var libraries = PresenterHelper.GetLibraryFromInputMode(inputMode);

            view.BindingSourceOperatingTimes = new BindingSource(libraries.OperationModeScheduleLibrary, "");
            view.BindingSourceAhu = new BindingSource(libraries.AhuLibrary, "");
            // Both distribution-net sources wrap the same library but are separate BindingSource
            // objects, so FilterLookupLists can give each its own filtered data source without
            // touching the other.
            view.BindingSourceDistributionNet1 = new BindingSource(libraries.DistributionNetLibrary, "");
            view.BindingSourceDistributionNet2 = new BindingSource(libraries.DistributionNetLibrary, "");
        }

        /// <summary>
        /// With forceProjectLibrary true the templates come from the Project source whatever the
        /// view's mode; with false they follow View.ViewInputMode, which is what the constructor
        /// uses.
        /// </summary>
        private object GetTemplateList(bool forceProjectLibrary)
        {
            return PresenterHelper.GetTemplateFromInputMode(forceProjectLibrary
                                                                ? ComponentInputModeType.Project
                                                                : View.ViewInputMode).EmissionTemplates;
        }

        public override void SetObject(DomainObject domainObject)
        {
            base.SetObject(domainObject);
            // Only a Room is accepted; any other type, or null, raises an exception, and on
            // success the view is rebound to the room's emission aspect.
            var roomModel = domainObject as Room;
            if (roomModel == null)
            {
                throw new Exception("domainObject should be of type 'Room'!");
            }
            View.SetSource(roomModel.Emission);
        }

        /// <summary>
        /// Always reads the project's templates, through the private overload with
        /// forceProjectLibrary set to true.
        /// </summary>
        public sealed override object GetTemplateList()
        {
            return GetTemplateList(true);
        }

        public bool ScheduleIsValid()
        {
            // CurrentObject is read as an aspect when it implements IAspect and otherwise as a
            // template item, so it must be one of the two and not null; the schedule methods below
            // use the same dispatch.
            var currData = CurrentObject is IAspect
                               ? ((Aspect<EmissionData>) CurrentObject).ActualData
                               : ((TemplateItem<EmissionData>) CurrentObject).Data;
            return (currData.OperationSchedule != null);
        }

        public int[,] GetScheduleDataArray()
        {
            var emissionData = CurrentObject is IAspect
                                   ? ((Aspect<EmissionData>) CurrentObject).ActualData
                                   : ((TemplateItem<EmissionData>) CurrentObject).Data;
            // Requires a non-null OperationSchedule, which ScheduleIsValid reports; the schedule
            // data is turned into a two-dimensional array for the view.
            return ControlsHelper.ScheduleDataToArray(emissionData.OperationSchedule.Data);
        }

        public void SetScheduleData(int[,] values)
        {
            // With nothing selected the call does nothing, so no undo step is opened.
            if (CurrentObject == null)
            {
                return;
            }
            var undoRedoManager = UndoRedoManager.Instance;
            // The schedule replacement runs inside one undo step that is committed after the
            // assignment; the array is converted back into operation-mode schedule data.
            using (undoRedoManager.Start("Tijdschema wijzigen"))
            {
                var data = CurrentObject is IAspect
                               ? ((Aspect<EmissionData>) CurrentObject).ActualData
                               : ((TemplateItem<EmissionData>) CurrentObject).Data;

                data.OperationSchedule.Data = ControlsHelper.ArrayToScheduleDataOperationMode(values);
                undoRedoManager.Commit();
            }
        }

        //Emission device

        /// <summary>
        /// Adds the emission device.
        /// </summary>
        public void AddEmissionDevice()
        {
            // AddNew creates the device in the current aspect's device list, so the new device's
            // default type and subtypes decide its first name.
            var emissionDevice = (EmissionDevice) GetAspectData<EmissionData>().EmissionDevices.AddNew();
            string name = ResourceEnumConverter.ConvertToString(emissionDevice.Type);
            string subtypeName = string.Empty;
            switch (emissionDevice.Type)
            {
                case EmissionDeviceType.Heating:
                    subtypeName = ResourceEnumConverter.ConvertToString(emissionDevice.SubtypeHeating);
                    break;
                case EmissionDeviceType.Cooling:
                    subtypeName = ResourceEnumConverter.ConvertToString(emissionDevice.SubtypeCooling);
                    break;
                case EmissionDeviceType.HeatingAndCoolingSeparated:
                    subtypeName = ResourceEnumConverter.ConvertToString(emissionDevice.SubtypeHeatingAndCoolingSeparated);
                    break;
                case EmissionDeviceType.HeatingAndCoolingCombined:
                    subtypeName = ResourceEnumConverter.ConvertToString(emissionDevice.SubtypeHeatingAndCoolingCombined);
                    break;
            }
            // For a type outside the four listed, such as Climate, subtypeName stays empty and the
            // name is the type text alone; otherwise it becomes the type text, a spaced dash, then
            // the subtype text.
            if (subtypeName != string.Empty)
            {
                name += " - " + subtypeName;
            }
            emissionDevice.Name = name;
        }

        public EmissionDevice CopyEmissionDevice(EmissionDevice device)
        {
            // The copy is added to the current aspect's device list and also returned to the
            // caller.
            var copy = device.DomainCopy();
            GetAspectData<EmissionData>().EmissionDevices.Add(copy);
            return (EmissionDevice)copy;
        }
        
        public void GenerateName()
        {
            // Unlike AddEmissionDevice, the texts come from the names the view currently displays
            // rather than from the device's enum values; with no device selected nothing changes.
            var view = (IEmissionView)View;
            var emissionDevice = view.EmissionDevice;
            if (emissionDevice == null)
            {
                return;
            }

            string name = view.EmissionTypeName;
            string subtypeName = string.Empty;
            switch (emissionDevice.Type)
            {
                case EmissionDeviceType.Heating:
                    subtypeName = view.HeatingDeviceName;
                    break;
                case EmissionDeviceType.Cooling:
                    subtypeName = view.CoolingDeviceName;
                    break;
                case EmissionDeviceType.HeatingAndCoolingSeparated:
                    subtypeName = view.HeatingCoolingDeviceName;
                    break;
            }
            // Only the three types above get a subtype text here; every other type is named with
            // the type text alone.
            if (subtypeName != string.Empty)
            {
                name += " - " + subtypeName;
            }
            emissionDevice.Name = name;
        }

        public void FilterLookupLists(EmissionDeviceType type, bool isLowTemperature)
        {
            var view = (IEmissionView)View;
            var inputMode = view.ViewInputMode == ComponentInputModeType.InputAndLibrary
                                                   ? ComponentInputModeType.Library
                                                   : view.ViewInputMode;
            var libraries = PresenterHelper.GetLibraryFromInputMode(inputMode);
            // Climate devices leave the first net list as it is; every other type filters it with
            // CheckDistributionNet1 against each net's distribution type and low-temperature flag.
            if (type != EmissionDeviceType.Climate)
            {
                view.BindingSourceDistributionNet1.DataSource = libraries.DistributionNetLibrary.Where(net => EmissionDevice.CheckDistributionNet1(type, isLowTemperature, net.Data.DistributionType, net.Data.IsLowTemperature));
            }
            // The second net list is refiltered only for separated heating and cooling; for other
            // types it keeps whatever data source it already had.
            if (type == EmissionDeviceType.HeatingAndCoolingSeparated)
            {
                view.BindingSourceDistributionNet2.DataSource = libraries.DistributionNetLibrary.Where(net => EmissionDevice.CheckDistributionNet2(type, isLowTemperature, net.Data.DistributionType, net.Data.IsLowTemperature));
            }
        }
    }
}
