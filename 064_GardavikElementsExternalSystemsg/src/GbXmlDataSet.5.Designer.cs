#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OpeningRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADObjectIdNull() {
                return this.IsNull(this.tableOpening.CADObjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADObjectIdNull() {
                this[this.tableOpening.CADObjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsopeningTypeNull() {
                return this.IsNull(this.tableOpening.openingTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetopeningTypeNull() {
                this[this.tableOpening.openingTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IswindowTypeIdRefNull() {
                return this.IsNull(this.tableOpening.windowTypeIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetwindowTypeIdRefNull() {
                this[this.tableOpening.windowTypeIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsconstructionIdRefNull() {
                return this.IsNull(this.tableOpening.constructionIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetconstructionIdRefNull() {
                this[this.tableOpening.constructionIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tableOpening.Surface_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tableOpening.Surface_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow[] GetRectangularGeometryRows() {
                if ((this.Table.ChildRelations["Opening_RectangularGeometry"] == null)) {
                    return new RectangularGeometryRow[0];
                }
                else {
                    return ((RectangularGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["Opening_RectangularGeometry"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow[] GetPlanarGeometryRows() {
                if ((this.Table.ChildRelations["Opening_PlanarGeometry"] == null)) {
                    return new PlanarGeometryRow[0];
                }
                else {
                    return ((PlanarGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["Opening_PlanarGeometry"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LightingSystemRow : global::System.Data.DataRow {
            private LightingSystemDataTable tableLightingSystem;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LightingSystemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLightingSystem = ((LightingSystemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumberOfLamps {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.NumberOfLampsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumberOfLamps\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.NumberOfLampsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LumensPerLamp {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.LumensPerLampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LumensPerLamp\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.LumensPerLampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lamp {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.LampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lamp\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.LampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Luminaire {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.LuminaireColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Luminaire\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.LuminaireColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Photometry {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.PhotometryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Photometry\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.PhotometryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LightingSystem_Id {
                get {
                    return ((int)(this[this.tableLightingSystem.LightingSystem_IdColumn]));
                }
                set {
                    this[this.tableLightingSystem.LightingSystem_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableLightingSystem.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_LightingSystem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_LightingSystem"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberOfLampsNull() {
                return this.IsNull(this.tableLightingSystem.NumberOfLampsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberOfLampsNull() {
                this[this.tableLightingSystem.NumberOfLampsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLumensPerLampNull() {
                return this.IsNull(this.tableLightingSystem.LumensPerLampColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLumensPerLampNull() {
                this[this.tableLightingSystem.LumensPerLampColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableLightingSystem.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableLightingSystem.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLampNull() {
                return this.IsNull(this.tableLightingSystem.LampColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLampNull() {
                this[this.tableLightingSystem.LampColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLuminaireNull() {
                return this.IsNull(this.tableLightingSystem.LuminaireColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLuminaireNull() {
                this[this.tableLightingSystem.LuminaireColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhotometryNull() {
                return this.IsNull(this.tableLightingSystem.PhotometryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhotometryNull() {
                this[this.tableLightingSystem.PhotometryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableLightingSystem.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableLightingSystem.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DimensionsRow[] GetDimensionsRows() {
                if ((this.Table.ChildRelations["LightingSystem_Dimensions"] == null)) {
                    return new DimensionsRow[0];
                }
                else {
                    return ((DimensionsRow[])(base.GetChildRows(this.Table.ChildRelations["LightingSystem_Dimensions"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputWattsRow[] GetInputWattsRows() {
                if ((this.Table.ChildRelations["LightingSystem_InputWatts"] == null)) {
                    return new InputWattsRow[0];
                }
                else {
                    return ((InputWattsRow[])(base.GetChildRows(this.Table.ChildRelations["LightingSystem_InputWatts"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DimensionsRow : global::System.Data.DataRow {
            private DimensionsDataTable tableDimensions;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DimensionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDimensions = ((DimensionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Height {
                get {
                    try {
                        return ((string)(this[this.tableDimensions.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Height\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Width {
                get {
                    try {
                        return ((string)(this[this.tableDimensions.WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Width\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Length {
                get {
                    try {
                        return ((string)(this[this.tableDimensions.LengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Length\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LightingSystem_Id {
                get {
                    try {
                        return ((int)(this[this.tableDimensions.LightingSystem_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LightingSystem_Id\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.LightingSystem_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow LightingSystemRow {
                get {
                    return ((LightingSystemRow)(this.GetParentRow(this.Table.ParentRelations["LightingSystem_Dimensions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["LightingSystem_Dimensions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeightNull() {
                return this.IsNull(this.tableDimensions.HeightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeightNull() {
                this[this.tableDimensions.HeightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWidthNull() {
                return this.IsNull(this.tableDimensions.WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWidthNull() {
                this[this.tableDimensions.WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLengthNull() {
                return this.IsNull(this.tableDimensions.LengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLengthNull() {
                this[this.tableDimensions.LengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLightingSystem_IdNull() {
                return this.IsNull(this.tableDimensions.LightingSystem_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLightingSystem_IdNull() {
                this[this.tableDimensions.LightingSystem_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InputWattsRow : global::System.Data.DataRow {
            private InputWattsDataTable tableInputWatts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputWattsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInputWatts = ((InputWattsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableInputWatts.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'InputWatts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputWatts.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InputWatts_Text {
                get {
                    try {
                        return ((string)(this[this.tableInputWatts.InputWatts_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputWatts_Text\' in table \'InputWatts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputWatts.InputWatts_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LightingSystem_Id {
                get {
                    try {
                        return ((int)(this[this.tableInputWatts.LightingSystem_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LightingSystem_Id\' in table \'InputWatts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputWatts.LightingSystem_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow LightingSystemRow {
                get {
                    return ((LightingSystemRow)(this.GetParentRow(this.Table.ParentRelations["LightingSystem_InputWatts"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["LightingSystem_InputWatts"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableInputWatts.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableInputWatts.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputWatts_TextNull() {
                return this.IsNull(this.tableInputWatts.InputWatts_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputWatts_TextNull() {
                this[this.tableInputWatts.InputWatts_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLightingSystem_IdNull() {
                return this.IsNull(this.tableInputWatts.LightingSystem_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLightingSystem_IdNull() {
                this[this.tableInputWatts.LightingSystem_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ConstructionRow : global::System.Data.DataRow {
            private ConstructionDataTable tableConstruction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConstructionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConstruction = ((ConstructionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableConstruction.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableConstruction.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableConstruction.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Construction_Id {
                get {
                    return ((int)(this[this.tableConstruction.Construction_IdColumn]));
                }
                set {
                    this[this.tableConstruction.Construction_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableConstruction.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Construction"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Construction"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableConstruction.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableConstruction.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableConstruction.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableConstruction.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableConstruction.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableConstruction.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableConstruction.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableConstruction.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerIdRow[] GetLayerIdRows() {
                if ((this.Table.ChildRelations["Construction_LayerId"] == null)) {
                    return new LayerIdRow[0];
                }
                else {
                    return ((LayerIdRow[])(base.GetChildRows(this.Table.ChildRelations["Construction_LayerId"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRow[] _GetU_valueRows() {
                if ((this.Table.ChildRelations["Construction_U-value"] == null)) {
                    return new _U_valueRow[0];
                }
                else {
                    return ((_U_valueRow[])(base.GetChildRows(this.Table.ChildRelations["Construction_U-value"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LayerIdRow : global::System.Data.DataRow {
            private LayerIdDataTable tableLayerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LayerIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLayerId = ((LayerIdDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string layerIdRef {
                get {
                    try {
                        return ((string)(this[this.tableLayerId.layerIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'layerIdRef\' in table \'LayerId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayerId.layerIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Construction_Id {
                get {
                    try {
                        return ((int)(this[this.tableLayerId.Construction_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Construction_Id\' in table \'LayerId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayerId.Construction_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow ConstructionRow {
                get {
                    return ((ConstructionRow)(this.GetParentRow(this.Table.ParentRelations["Construction_LayerId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Construction_LayerId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslayerIdRefNull() {
                return this.IsNull(this.tableLayerId.layerIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlayerIdRefNull() {
                this[this.tableLayerId.layerIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstruction_IdNull() {
                return this.IsNull(this.tableLayerId.Construction_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstruction_IdNull() {
                this[this.tableLayerId.Construction_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LayerRow : global::System.Data.DataRow {
            private LayerDataTable tableLayer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LayerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLayer = ((LayerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableLayer.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Layer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayer.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Layer_Id {
                get {
                    return ((int)(this[this.tableLayer.Layer_IdColumn]));
                }
                set {
                    this[this.tableLayer.Layer_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableLayer.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Layer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayer.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Layer"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Layer"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableLayer.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableLayer.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableLayer.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableLayer.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialIdRow[] GetMaterialIdRows() {
                if ((this.Table.ChildRelations["Layer_MaterialId"] == null)) {
                    return new MaterialIdRow[0];
                }
                else {
                    return ((MaterialIdRow[])(base.GetChildRows(this.Table.ChildRelations["Layer_MaterialId"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MaterialIdRow : global::System.Data.DataRow {
            private MaterialIdDataTable tableMaterialId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MaterialIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMaterialId = ((MaterialIdDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string materialIdRef {
                get {
                    try {
                        return ((string)(this[this.tableMaterialId.materialIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'materialIdRef\' in table \'MaterialId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterialId.materialIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Layer_Id {
                get {
                    try {
                        return ((int)(this[this.tableMaterialId.Layer_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Layer_Id\' in table \'MaterialId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterialId.Layer_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerRow LayerRow {
                get {
                    return ((LayerRow)(this.GetParentRow(this.Table.ParentRelations["Layer_MaterialId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Layer_MaterialId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmaterialIdRefNull() {
                return this.IsNull(this.tableMaterialId.materialIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmaterialIdRefNull() {
                this[this.tableMaterialId.materialIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLayer_IdNull() {
                return this.IsNull(this.tableMaterialId.Layer_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLayer_IdNull() {
                this[this.tableMaterialId.Layer_IdColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
