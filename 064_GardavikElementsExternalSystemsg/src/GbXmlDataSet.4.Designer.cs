#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("GbXmlDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        
        #region PlanarGeometryRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PlanarGeometryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tablePlanarGeometry.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tablePlanarGeometry.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PlanarGeometry_Id {
                get {
                    return ((int)(this[this.tablePlanarGeometry.PlanarGeometry_IdColumn]));
                }
                set {
                    this[this.tablePlanarGeometry.PlanarGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SpaceBoundary_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.SpaceBoundary_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpaceBoundary_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.SpaceBoundary_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BuildingStorey_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.BuildingStorey_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BuildingStorey_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.BuildingStorey_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.Space_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Opening_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.Opening_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Opening_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.Opening_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.Surface_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Surface_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.Surface_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryRow SpaceBoundaryRow {
                get {
                    return ((SpaceBoundaryRow)(this.GetParentRow(this.Table.ParentRelations["SpaceBoundary_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SpaceBoundary_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyRow BuildingStoreyRow {
                get {
                    return ((BuildingStoreyRow)(this.GetParentRow(this.Table.ParentRelations["BuildingStorey_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["BuildingStorey_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow OpeningRow {
                get {
                    return ((OpeningRow)(this.GetParentRow(this.Table.ParentRelations["Opening_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Opening_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow SurfaceRow {
                get {
                    return ((SurfaceRow)(this.GetParentRow(this.Table.ParentRelations["Surface_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Surface_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tablePlanarGeometry.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tablePlanarGeometry.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tablePlanarGeometry.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tablePlanarGeometry.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpaceBoundary_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.SpaceBoundary_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpaceBoundary_IdNull() {
                this[this.tablePlanarGeometry.SpaceBoundary_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuildingStorey_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.BuildingStorey_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuildingStorey_IdNull() {
                this[this.tablePlanarGeometry.BuildingStorey_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.Space_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tablePlanarGeometry.Space_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpening_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.Opening_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpening_IdNull() {
                this[this.tablePlanarGeometry.Opening_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.Surface_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tablePlanarGeometry.Surface_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow[] GetPolyLoopRows() {
                if ((this.Table.ChildRelations["PlanarGeometry_PolyLoop"] == null)) {
                    return new PolyLoopRow[0];
                }
                else {
                    return ((PolyLoopRow[])(this.GetChildRows(this.Table.ChildRelations["PlanarGeometry_PolyLoop"])));
                }
            }
        }
        #endregion
        
        #region PolyLoopRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PolyLoopRow : global::System.Data.DataRow {
            
            PolyLoopDataTable tablePolyLoop;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PolyLoopRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePolyLoop = ((PolyLoopDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PolyLoop_Id {
                get {
                    return ((int)(this[this.tablePolyLoop.PolyLoop_IdColumn]));
                }
                set {
                    this[this.tablePolyLoop.PolyLoop_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PlanarGeometry_Id {
                get {
                    try {
                        return ((int)(this[this.tablePolyLoop.PlanarGeometry_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PlanarGeometry_Id\' in table \'PolyLoop\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePolyLoop.PlanarGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ClosedShell_Id {
                get {
                    try {
                        return ((int)(this[this.tablePolyLoop.ClosedShell_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClosedShell_Id\' in table \'PolyLoop\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePolyLoop.ClosedShell_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow PlanarGeometryRow {
                get {
                    return ((PlanarGeometryRow)(this.GetParentRow(this.Table.ParentRelations["PlanarGeometry_PolyLoop"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PlanarGeometry_PolyLoop"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellRow ClosedShellRow {
                get {
                    return ((ClosedShellRow)(this.GetParentRow(this.Table.ParentRelations["ClosedShell_PolyLoop"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ClosedShell_PolyLoop"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanarGeometry_IdNull() {
                return this.IsNull(this.tablePolyLoop.PlanarGeometry_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanarGeometry_IdNull() {
                this[this.tablePolyLoop.PlanarGeometry_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClosedShell_IdNull() {
                return this.IsNull(this.tablePolyLoop.ClosedShell_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClosedShell_IdNull() {
                this[this.tablePolyLoop.ClosedShell_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow[] GetCartesianPointRows() {
                if ((this.Table.ChildRelations["PolyLoop_CartesianPoint"] == null)) {
                    return new CartesianPointRow[0];
                }
                else {
                    return ((CartesianPointRow[])(this.GetChildRows(this.Table.ChildRelations["PolyLoop_CartesianPoint"])));
                }
            }
        }
        #endregion
        
        #region CartesianPointRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CartesianPointRow : global::System.Data.DataRow {
            
            CartesianPointDataTable tableCartesianPoint;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CartesianPointRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCartesianPoint = ((CartesianPointDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CartesianPoint_Id {
                get {
                    return ((int)(this[this.tableCartesianPoint.CartesianPoint_IdColumn]));
                }
                set {
                    this[this.tableCartesianPoint.CartesianPoint_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PolyLoop_Id {
                get {
                    try {
                        return ((int)(this[this.tableCartesianPoint.PolyLoop_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PolyLoop_Id\' in table \'CartesianPoint\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCartesianPoint.PolyLoop_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RectangularGeometry_Id {
                get {
                    try {
                        return ((int)(this[this.tableCartesianPoint.RectangularGeometry_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RectangularGeometry_Id\' in table \'CartesianPoint\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCartesianPoint.RectangularGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PhotometryOrientation_Id {
                get {
                    try {
                        return ((int)(this[this.tableCartesianPoint.PhotometryOrientation_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhotometryOrientation_Id\' in table \'CartesianPoint\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCartesianPoint.PhotometryOrientation_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow PolyLoopRow {
                get {
                    return ((PolyLoopRow)(this.GetParentRow(this.Table.ParentRelations["PolyLoop_CartesianPoint"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PolyLoop_CartesianPoint"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow RectangularGeometryRow {
                get {
                    return ((RectangularGeometryRow)(this.GetParentRow(this.Table.ParentRelations["RectangularGeometry_CartesianPoint"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RectangularGeometry_CartesianPoint"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationRow PhotometryOrientationRow {
                get {
                    return ((PhotometryOrientationRow)(this.GetParentRow(this.Table.ParentRelations["PhotometryOrientation_CartesianPoint"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PhotometryOrientation_CartesianPoint"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPolyLoop_IdNull() {
                return this.IsNull(this.tableCartesianPoint.PolyLoop_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPolyLoop_IdNull() {
                this[this.tableCartesianPoint.PolyLoop_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRectangularGeometry_IdNull() {
                return this.IsNull(this.tableCartesianPoint.RectangularGeometry_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRectangularGeometry_IdNull() {
                this[this.tableCartesianPoint.RectangularGeometry_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhotometryOrientation_IdNull() {
                return this.IsNull(this.tableCartesianPoint.PhotometryOrientation_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhotometryOrientation_IdNull() {
                this[this.tableCartesianPoint.PhotometryOrientation_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CoordinateRow[] GetCoordinateRows() {
                if ((this.Table.ChildRelations["CartesianPoint_Coordinate"] == null)) {
                    return new CoordinateRow[0];
                }
                else {
                    return ((CoordinateRow[])(this.GetChildRows(this.Table.ChildRelations["CartesianPoint_Coordinate"])));
                }
            }
        }
        #endregion
        
        #region CoordinateRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CoordinateRow : global::System.Data.DataRow {
            
            CoordinateDataTable tableCoordinate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CoordinateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoordinate = ((CoordinateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Coordinate_text {
                get {
                    return ((decimal)(this[this.tableCoordinate.Coordinate_textColumn]));
                }
                set {
                    this[this.tableCoordinate.Coordinate_textColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CartesianPoint_Id {
                get {
                    try {
                        return ((int)(this[this.tableCoordinate.CartesianPoint_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CartesianPoint_Id\' in table \'Coordinate\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoordinate.CartesianPoint_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow CartesianPointRow {
                get {
                    return ((CartesianPointRow)(this.GetParentRow(this.Table.ParentRelations["CartesianPoint_Coordinate"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CartesianPoint_Coordinate"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCartesianPoint_IdNull() {
                return this.IsNull(this.tableCoordinate.CartesianPoint_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCartesianPoint_IdNull() {
                this[this.tableCoordinate.CartesianPoint_IdColumn] = global::System.Convert.DBNull;
            }
        }
        #endregion
        
        #region RectangularGeometryRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RectangularGeometryRow : global::System.Data.DataRow {
            
            RectangularGeometryDataTable tableRectangularGeometry;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RectangularGeometryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRectangularGeometry = ((RectangularGeometryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Azimuth {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.AzimuthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Azimuth\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.AzimuthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tilt {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.TiltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tilt\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.TiltColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Height {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Height\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Width {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Width\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RectangularGeometry_Id {
                get {
                    return ((int)(this[this.tableRectangularGeometry.RectangularGeometry_IdColumn]));
                }
                set {
                    this[this.tableRectangularGeometry.RectangularGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Opening_Id {
                get {
                    try {
                        return ((int)(this[this.tableRectangularGeometry.Opening_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Opening_Id\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.Opening_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    try {
                        return ((int)(this[this.tableRectangularGeometry.Surface_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Surface_Id\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.Surface_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow OpeningRow {
                get {
                    return ((OpeningRow)(this.GetParentRow(this.Table.ParentRelations["Opening_RectangularGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Opening_RectangularGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow SurfaceRow {
                get {
                    return ((SurfaceRow)(this.GetParentRow(this.Table.ParentRelations["Surface_RectangularGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Surface_RectangularGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAzimuthNull() {
                return this.IsNull(this.tableRectangularGeometry.AzimuthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAzimuthNull() {
                this[this.tableRectangularGeometry.AzimuthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTiltNull() {
                return this.IsNull(this.tableRectangularGeometry.TiltColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTiltNull() {
                this[this.tableRectangularGeometry.TiltColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeightNull() {
                return this.IsNull(this.tableRectangularGeometry.HeightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeightNull() {
                this[this.tableRectangularGeometry.HeightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWidthNull() {
                return this.IsNull(this.tableRectangularGeometry.WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWidthNull() {
                this[this.tableRectangularGeometry.WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpening_IdNull() {
                return this.IsNull(this.tableRectangularGeometry.Opening_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpening_IdNull() {
                this[this.tableRectangularGeometry.Opening_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tableRectangularGeometry.Surface_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tableRectangularGeometry.Surface_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow[] GetCartesianPointRows() {
                if ((this.Table.ChildRelations["RectangularGeometry_CartesianPoint"] == null)) {
                    return new CartesianPointRow[0];
                }
                else {
                    return ((CartesianPointRow[])(this.GetChildRows(this.Table.ChildRelations["RectangularGeometry_CartesianPoint"])));
                }
            }
        }
        #endregion
        
        #region _U_valueRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class _U_valueRow : global::System.Data.DataRow {
            
            _U_valueDataTable table_U_value;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal _U_valueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table_U_value = ((_U_valueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.table_U_value.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string _U_value_Text {
                get {
                    try {
                        return ((string)(this[this.table_U_value._U_value_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'U-value_Text\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value._U_value_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Construction_Id {
                get {
                    try {
                        return ((int)(this[this.table_U_value.Construction_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Construction_Id\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value.Construction_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    try {
                        return ((int)(this[this.table_U_value.WindowType_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WindowType_Id\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value.WindowType_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow ConstructionRow {
                get {
                    return ((ConstructionRow)(this.GetParentRow(this.Table.ParentRelations["Construction_U-value"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Construction_U-value"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow WindowTypeRow {
                get {
                    return ((WindowTypeRow)(this.GetParentRow(this.Table.ParentRelations["WindowType_U-value"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WindowType_U-value"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.table_U_value.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.table_U_value.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is_U_value_TextNull() {
                return this.IsNull(this.table_U_value._U_value_TextColumn);
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
