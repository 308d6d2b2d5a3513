/*
 * Typed DataRow subclasses nested in the GbXmlDataSet DataSet expose the cells of a gbXML import
 * as named properties. They cover building storeys, spaces with their lighting, occupancy and
 * geometry children, and materials and window types with their measured properties. The row
 * classes keep their owning typed table and read and write cells through that table's DataColumn
 * objects. Getters for nullable columns turn the InvalidCastException from a DBNull cell into
 * StrongTypingException, so callers test the matching IsXNull method first where one exists.
 * Parent and child navigation looks up DataRelations by name, such as "Space_Lighting", and
 * returns typed rows or typed arrays.
 */
namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : DataSet {
        #region Nested type: BuildingStoreyRow

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BuildingStoreyRow : DataRow {
            
            /// <summary>
            /// Navigates to the owning building through the relation registered as
            /// "Building_BuildingStorey" in this table's ParentRelations. The lookup is by exact
            /// name, so renaming the relation on the dataset without changing this string breaks
            /// the navigation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRow BuildingRow {
                get {
                    // GetParentRow returns the building whose key matches this storey's key
                    // column, or null when none matches, including when the key cell is DBNull.
                    // The cast to BuildingRow passes a null result through unchanged, so callers
                    // must handle a null building.
                    return ((BuildingRow)(this.GetParentRow(this.Table.ParentRelations["Building_BuildingStorey"])));
                }
                set {
                    // SetParentRow copies the given building's key values into this row's child
                    // columns of the relation. Passing null sets those columns to DBNull instead,
                    // which detaches the storey without removing it from its table.
                    this.SetParentRow(value, this.Table.ParentRelations["Building_BuildingStorey"]);
                }
            }
            
            /// <summary>
            /// True when this storey's Name cell holds DBNull. A typed string read of such a cell
            /// fails its cast, so test here before reading the name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableBuildingStorey.NameColumn);
            }
            
            /// <summary>
            /// Clears the name by storing Convert.DBNull, the DBNull.Value singleton, rather than a
            /// C# null. DBNull is the marker that IsNameNull tests for.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableBuildingStorey.NameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Runs the same DBNull test on the Level cell. An empty or zero value is still a value
            /// and yields false; only DBNull yields true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLevelNull() {
                return this.IsNull(this.tableBuildingStorey.LevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLevelNull() {
                this[this.tableBuildingStorey.LevelColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the string id cell, which is a separate column from the integer Building_Id
            /// key; either can be DBNull while the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableBuildingStorey.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableBuildingStorey.idColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the storey carries no building key. In that case the BuildingRow getter
            /// above finds no parent and returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuilding_IdNull() {
                return this.IsNull(this.tableBuildingStorey.Building_IdColumn);
            }
            
            /// <summary>
            /// Detaches the storey from its building at the key level. Afterwards BuildingRow reads
            /// null while the storey row itself stays in its table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuilding_IdNull() {
                this[this.tableBuildingStorey.Building_IdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the planar geometry rows linked to this storey through
            /// "BuildingStorey_PlanarGeometry". It yields a zero-length array both when the
            /// relation is not registered and when the storey has no such children.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow[] GetPlanarGeometryRows() {
                // A null lookup result means the dataset has no relation by this name. The branch
                // answers with an empty array instead of passing null to GetChildRows, so callers
                // can foreach over the result without a null check.
                if ((this.Table.ChildRelations["BuildingStorey_PlanarGeometry"] == null)) {
                    return new PlanarGeometryRow[0];
                }
                else {
                    // GetChildRows is declared to return DataRow[]. The cast to
                    // PlanarGeometryRow[] relies on the child table producing arrays of its typed
                    // row class, and it would throw InvalidCastException if the child table were a
                    // plain DataTable.
                    return ((PlanarGeometryRow[])(this.GetChildRows(this.Table.ChildRelations["BuildingStorey_PlanarGeometry"])));
                }
            }
        }
        #endregion
        
        #region Nested type: SpaceRow

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SpaceRow : DataRow {
            
            /// <summary>
            /// Typed view of this.Table, cached once in the constructor. Every accessor in SpaceRow
            /// reaches its DataColumn through this field, which avoids casting Table on each read
            /// and write.
            /// </summary>
            private SpaceDataTable tableSpace;
            
            /// <summary>
            /// Internal, so code outside this assembly cannot construct rows directly. Rows are
            /// obtained from the table, which supplies the DataRowBuilder that the base DataRow
            /// binds to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpaceRow(DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor has already attached the row to its table, so Table is
                // usable here. The cast throws InvalidCastException if this row type is ever built
                // for a table that is not a SpaceDataTable.
                this.tableSpace = ((SpaceDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads the Name cell as a string. A DBNull cell makes the cast throw
            /// InvalidCastException, which is rethrown as StrongTypingException naming the column
            /// and table; check IsNameNull first to avoid the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSpace.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original InvalidCastException is passed as the inner exception, so
                        // the failing cast's stack trace stays available when the wrapper is
                        // caught further up.
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Space\' is DBNull.", e);
                    }
                }
                // Writes go straight to the cell through the DataRow indexer. The indexer applies
                // the column's type and constraint checks and raises the table's column change
                // events.
                set {
                    this[this.tableSpace.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// The string id cell is unrelated to the integer Space_Id key. Its getter follows the
            /// same DBNull-to-StrongTypingException rule and is paired with IsidNull and SetidNull
            /// below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableSpace.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.idColumn] = value;
                }
            }
            
            /// <summary>
            /// Area unboxes the cell to decimal. With a DBNull cell the unboxing fails and the
            /// getter reports StrongTypingException, so a caller summing the areas of several
            /// spaces should skip rows where IsAreaNull is true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Area {
                get {
                    try {
                        return ((decimal)(this[this.tableSpace.AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.AreaColumn] = value;
                }
            }
            
            /// <summary>
            /// Volume uses the same decimal unboxing and DBNull translation as Area. A row with
            /// Area set and Volume DBNull reads Area normally and throws only when Volume is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Volume {
                get {
                    try {
                        return ((decimal)(this[this.tableSpace.VolumeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Volume\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.VolumeColumn] = value;
                }
            }
            
            /// <summary>
            /// CADObjectId is returned as the stored string. The row neither validates nor parses
            /// it, so any format checks are left to callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADObjectId {
                get {
                    try {
                        return ((string)(this[this.tableSpace.CADObjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADObjectId\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.CADObjectIdColumn] = value;
                }
            }
            
            /// <summary>
            /// spaceType comes back as raw text with no mapping to an enumeration. A DBNull cell
            /// still throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spaceType {
                get {
                    try {
                        return ((string)(this[this.tableSpace.spaceTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spaceType\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.spaceTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// zoneIdRef is plain text, and no navigation member of SpaceRow uses it. Resolving it
            /// to another row means a lookup by this value in caller code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string zoneIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSpace.zoneIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'zoneIdRef\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.zoneIdRefColumn] = value;
                }
            }
            
            /// <summary>
            /// Like the other IdRef columns, lightScheduleIdRef is a string only. None of the
            /// Get...Rows methods on SpaceRow consult it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lightScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSpace.lightScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lightScheduleIdRef\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.lightScheduleIdRefColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same string-reference pattern as lightScheduleIdRef. A DBNull cell
            /// throws on read, so test IsequipmentScheduleIdRefNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string equipmentScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSpace.equipmentScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'equipmentScheduleIdRef\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.equipmentScheduleIdRefColumn] = value;
                }
            }
            
            /// <summary>
            /// Another text reference read through the DBNull-translating pattern. An empty string
            /// is a stored value and reads back without error.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string peopleScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSpace.peopleScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'peopleScheduleIdRef\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.peopleScheduleIdRefColumn] = value;
                }
            }
            
            /// <summary>
            /// conditionType is stored and returned as text without interpretation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string conditionType {
                get {
                    try {
                        return ((string)(this[this.tableSpace.conditionTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'conditionType\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.conditionTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Links a space to a storey only as text, because SpaceRow offers no storey navigation
            /// property. Finding the related storey row takes a lookup by this value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string buildingStoreyIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSpace.buildingStoreyIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'buildingStoreyIdRef\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.buildingStoreyIdRefColumn] = value;
                }
            }
            
            /// <summary>
            /// Space_Id has no try/catch. Reading a DBNull cell throws a bare InvalidCastException
            /// rather than StrongTypingException, so this getter treats the column as always
            /// populated.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    return ((int)(this[this.tableSpace.Space_IdColumn]));
                }
                set {
                    this[this.tableSpace.Space_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Building_Id is the nullable integer key toward the building. Unlike Space_Id, it
            /// wraps the DBNull failure in StrongTypingException, and IsBuilding_IdNull tests it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Building_Id {
                get {
                    try {
                        return ((int)(this[this.tableSpace.Building_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Building_Id\' in table \'Space\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpace.Building_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation goes through "Building_Space". A space and a storey can point at
            /// the same BuildingRow, each through its own relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRow BuildingRow {
                get {
                    // Returns null when no building row matches this space's key, which includes
                    // the case where the key cell is DBNull.
                    return ((BuildingRow)(this.GetParentRow(this.Table.ParentRelations["Building_Space"])));
                }
                set {
                    // Assigning a building rewrites this row's child key columns for the relation.
                    // Assigning null sets them to DBNull, which detaches the space.
                    this.SetParentRow(value, this.Table.ParentRelations["Building_Space"]);
                }
            }
            
            /// <summary>
            /// The IsXNull methods answer without throwing, so they are the way to probe optional
            /// cells. For example, a space with Name set and Area DBNull gives false here and true
            /// from IsAreaNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableSpace.NameColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the cell. Later reads of Name throw StrongTypingException until a
            /// new value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableSpace.NameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableSpace.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableSpace.idColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard to call before reading Area. A stored 0 is a value and yields false; only
            /// DBNull yields true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAreaNull() {
                return this.IsNull(this.tableSpace.AreaColumn);
            }
            
            /// <summary>
            /// Makes Area DBNull so that it no longer reads as a number. This differs from
            /// assigning 0, which IsAreaNull reports as present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAreaNull() {
                this[this.tableSpace.AreaColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Same DBNull probe for the Volume cell, independent of the Area cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVolumeNull() {
                return this.IsNull(this.tableSpace.VolumeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVolumeNull() {
                this[this.tableSpace.VolumeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when no CAD object id is stored for this space.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADObjectIdNull() {
                return this.IsNull(this.tableSpace.CADObjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADObjectIdNull() {
                this[this.tableSpace.CADObjectIdColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsspaceTypeNull() {
                return this.IsNull(this.tableSpace.spaceTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetspaceTypeNull() {
                this[this.tableSpace.spaceTypeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only for DBNull. An empty zone reference string is a value, so it yields false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IszoneIdRefNull() {
                return this.IsNull(this.tableSpace.zoneIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetzoneIdRefNull() {
                this[this.tableSpace.zoneIdRefColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslightScheduleIdRefNull() {
                return this.IsNull(this.tableSpace.lightScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlightScheduleIdRefNull() {
                this[this.tableSpace.lightScheduleIdRefColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsequipmentScheduleIdRefNull() {
                return this.IsNull(this.tableSpace.equipmentScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetequipmentScheduleIdRefNull() {
                this[this.tableSpace.equipmentScheduleIdRefColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspeopleScheduleIdRefNull() {
                return this.IsNull(this.tableSpace.peopleScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpeopleScheduleIdRefNull() {
                this[this.tableSpace.peopleScheduleIdRefColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsconditionTypeNull() {
                return this.IsNull(this.tableSpace.conditionTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetconditionTypeNull() {
                this[this.tableSpace.conditionTypeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the storey reference text. A true result means the space names no storey at
            /// all.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbuildingStoreyIdRefNull() {
                return this.IsNull(this.tableSpace.buildingStoreyIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbuildingStoreyIdRefNull() {
                this[this.tableSpace.buildingStoreyIdRefColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the space has no parent building key. The BuildingRow getter then returns
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuilding_IdNull() {
                return this.IsNull(this.tableSpace.Building_IdColumn);
            }
            
            /// <summary>
            /// Clears the building key, which has the same effect on BuildingRow as assigning null
            /// to that property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuilding_IdNull() {
                this[this.tableSpace.Building_IdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lighting rows linked to this space through "Space_Lighting". Each call builds a new
            /// array, so rows added or removed afterwards do not change an array already returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingRow[] GetLightingRows() {
                if ((this.Table.ChildRelations["Space_Lighting"] == null)) {
                    return new LightingRow[0];
                }
                else {
                    return ((LightingRow[])(this.GetChildRows(this.Table.ChildRelations["Space_Lighting"])));
                }
            }
            
            /// <summary>
            /// Occupancy count rows for this space. If the relation is not registered, the result
            /// is a zero-length array, the same as for a space with no such children.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleNumberRow[] GetPeopleNumberRows() {
                if ((this.Table.ChildRelations["Space_PeopleNumber"] == null)) {
                    return new PeopleNumberRow[0];
                }
                else {
                    return ((PeopleNumberRow[])(this.GetChildRows(this.Table.ChildRelations["Space_PeopleNumber"])));
                }
            }
            
            /// <summary>
            /// All heat gain rows linked to this space come back in one array. A caller that needs
            /// one value per heatGainType has to pick or group them itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleHeatGainRow[] GetPeopleHeatGainRows() {
                if ((this.Table.ChildRelations["Space_PeopleHeatGain"] == null)) {
                    return new PeopleHeatGainRow[0];
                }
                else {
                    return ((PeopleHeatGainRow[])(this.GetChildRows(this.Table.ChildRelations["Space_PeopleHeatGain"])));
                }
            }
            
            /// <summary>
            /// LightPowerPerArea rows come through "Space_LightPowerPerArea", with the same
            /// empty-array fallback when that relation is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightPowerPerAreaRow[] GetLightPowerPerAreaRows() {
                if ((this.Table.ChildRelations["Space_LightPowerPerArea"] == null)) {
                    return new LightPowerPerAreaRow[0];
                }
                else {
                    return ((LightPowerPerAreaRow[])(this.GetChildRows(this.Table.ChildRelations["Space_LightPowerPerArea"])));
                }
            }
            
            /// <summary>
            /// EquipPowerPerArea rows come through "Space_EquipPowerPerArea". The typed cast relies
            /// on the child table producing EquipPowerPerAreaRow arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipPowerPerAreaRow[] GetEquipPowerPerAreaRows() {
                if ((this.Table.ChildRelations["Space_EquipPowerPerArea"] == null)) {
                    return new EquipPowerPerAreaRow[0];
                }
                else {
                    return ((EquipPowerPerAreaRow[])(this.GetChildRows(this.Table.ChildRelations["Space_EquipPowerPerArea"])));
                }
            }
            
            /// <summary>
            /// "Space_PlanarGeometry" is a different relation from "BuildingStorey_PlanarGeometry".
            /// The same PlanarGeometryRow type can hang off either a space or a storey, and each
            /// getter sees only the rows linked through its own relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow[] GetPlanarGeometryRows() {
                if ((this.Table.ChildRelations["Space_PlanarGeometry"] == null)) {
                    return new PlanarGeometryRow[0];
                }
                else {
                    return ((PlanarGeometryRow[])(this.GetChildRows(this.Table.ChildRelations["Space_PlanarGeometry"])));
                }
            }
            
            /// <summary>
            /// ShellGeometry children of the space, resolved by relation name in the same way as
            /// the getters above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShellGeometryRow[] GetShellGeometryRows() {
                if ((this.Table.ChildRelations["Space_ShellGeometry"] == null)) {
                    return new ShellGeometryRow[0];
                }
                else {
                    return ((ShellGeometryRow[])(this.GetChildRows(this.Table.ChildRelations["Space_ShellGeometry"])));
                }
            }
            
            /// <summary>
            /// SpaceBoundary children of the space. With no matching rows, GetChildRows yields an
            /// empty array, so a zero length means either no boundaries or no registered relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryRow[] GetSpaceBoundaryRows() {
                if ((this.Table.ChildRelations["Space_SpaceBoundary"] == null)) {
                    return new SpaceBoundaryRow[0];
                }
                else {
                    return ((SpaceBoundaryRow[])(this.GetChildRows(this.Table.ChildRelations["Space_SpaceBoundary"])));
                }
            }
        }
        #endregion
        
        #region Nested type: LightingRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LightingRow : DataRow {
            
            /// <summary>
            /// Typed handle to LightingDataTable, set once in the constructor and used by every
            /// accessor in LightingRow.
            /// </summary>
            private LightingDataTable tableLighting;
            
            /// <summary>
            /// Called only with a builder from a LightingDataTable. The cast below throws
            /// otherwise.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LightingRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableLighting = ((LightingDataTable)(this.Table));
            }
            
            /// <summary>
            /// CoefficientOfUtilization is kept as text, so any numeric use requires callers to
            /// parse it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CoefficientOfUtilization {
                get {
                    try {
                        return ((string)(this[this.tableLighting.CoefficientOfUtilizationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The two literals joined with + form one constant message, which reads
                        // exactly like the other DBNull messages in this class.
                        throw new global::System.Data.StrongTypingException("The value for column \'CoefficientOfUtilization\' in table \'Lighting\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableLighting.CoefficientOfUtilizationColumn] = value;
                }
            }
            
            /// <summary>
            /// The lighting row's string id, separate from the integer Lighting_Id key, with the
            /// usual DBNull translation on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableLighting.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Lighting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLighting.idColumn] = value;
                }
            }
            
            /// <summary>
            /// lightingSystemIdRef is a string reference only, and no relation accessor on
            /// LightingRow uses it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lightingSystemIdRef {
                get {
                    try {
                        return ((string)(this[this.tableLighting.lightingSystemIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lightingSystemIdRef\' in table \'Lighting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLighting.lightingSystemIdRefColumn] = value;
                }
            }
            
            /// <summary>
            /// Lighting_Id is read without a DBNull guard, so a null cell throws a bare
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lighting_Id {
                get {
                    return ((int)(this[this.tableLighting.Lighting_IdColumn]));
                }
                set {
                    this[this.tableLighting.Lighting_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable integer key toward the parent space. A DBNull cell makes this getter throw
            /// StrongTypingException, and IsSpace_IdNull tests for that case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tableLighting.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'Lighting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLighting.Space_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// This is the reverse of SpaceRow.GetLightingRows over the same "Space_Lighting"
            /// relation. A lighting row taken from space S's array returns S here, provided the key
            /// matches a single space row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_Lighting"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_Lighting"]);
                }
            }
            
            /// <summary>
            /// True when no coefficient text is stored. An empty string stored in the cell yields
            /// false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoefficientOfUtilizationNull() {
                return this.IsNull(this.tableLighting.CoefficientOfUtilizationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoefficientOfUtilizationNull() {
                this[this.tableLighting.CoefficientOfUtilizationColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableLighting.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableLighting.idColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslightingSystemIdRefNull() {
                return this.IsNull(this.tableLighting.lightingSystemIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlightingSystemIdRefNull() {
                this[this.tableLighting.lightingSystemIdRefColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the lighting row is not tied to a space. SpaceRow then returns null, and
            /// the row is absent from every space's GetLightingRows result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tableLighting.Space_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tableLighting.Space_IdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Second level of the hierarchy: a space's lighting rows lead here to their photometry
            /// orientation children through "Lighting_PhotometryOrientation".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationRow[] GetPhotometryOrientationRows() {
                if ((this.Table.ChildRelations["Lighting_PhotometryOrientation"] == null)) {
                    return new PhotometryOrientationRow[0];
                }
                else {
                    return ((PhotometryOrientationRow[])(this.GetChildRows(this.Table.ChildRelations["Lighting_PhotometryOrientation"])));
                }
            }
        }
        #endregion
        
        #region Nested type: PhotometryOrientationRow

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PhotometryOrientationRow : DataRow {
            
            /// <summary>
            /// Typed table reference used by both column accessors of PhotometryOrientationRow.
            /// </summary>
            private PhotometryOrientationDataTable tablePhotometryOrientation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhotometryOrientationRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablePhotometryOrientation = ((PhotometryOrientationDataTable)(this.Table));
            }
            
            /// <summary>
            /// Of the two integer columns this row exposes, only this one has no DBNull guard.
            /// Reading a null cell throws an unwrapped InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PhotometryOrientation_Id {
                get {
                    return ((int)(this[this.tablePhotometryOrientation.PhotometryOrientation_IdColumn]));
                }
                set {
                    this[this.tablePhotometryOrientation.PhotometryOrientation_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the parent lighting row. Reading a DBNull cell throws
            /// StrongTypingException, so check IsLighting_IdNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lighting_Id {
                get {
                    try {
                        return ((int)(this[this.tablePhotometryOrientation.Lighting_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The literals "...is DBN" and "ull." join into the same "is DBNull."
                        // ending as the other messages.
                        throw new global::System.Data.StrongTypingException("The value for column \'Lighting_Id\' in table \'PhotometryOrientation\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tablePhotometryOrientation.Lighting_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation over "Lighting_PhotometryOrientation". It returns null when
            /// Lighting_Id is DBNull or matches no lighting row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingRow LightingRow {
                get {
                    return ((LightingRow)(this.GetParentRow(this.Table.ParentRelations["Lighting_PhotometryOrientation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Lighting_PhotometryOrientation"]);
                }
            }
            
            /// <summary>
            /// True when the orientation is detached from any lighting row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLighting_IdNull() {
                return this.IsNull(this.tablePhotometryOrientation.Lighting_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLighting_IdNull() {
                this[this.tablePhotometryOrientation.Lighting_IdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Third level of the hierarchy: space, then GetLightingRows, then
            /// GetPhotometryOrientationRows, then this method, which yields CartesianPoint rows or
            /// an empty array when the relation is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow[] GetCartesianPointRows() {
                if ((this.Table.ChildRelations["PhotometryOrientation_CartesianPoint"] == null)) {
                    return new CartesianPointRow[0];
                }
                else {
                    return ((CartesianPointRow[])(this.GetChildRows(this.Table.ChildRelations["PhotometryOrientation_CartesianPoint"])));
                }
            }
        }
        #endregion

        #region Nested type: PeopleNumberRow

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PeopleNumberRow : DataRow {
            
            /// <summary>
            /// Typed table reference used by all accessors of PeopleNumberRow.
            /// </summary>
            private PeopleNumberDataTable tablePeopleNumber;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PeopleNumberRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablePeopleNumber = ((PeopleNumberDataTable)(this.Table));
            }
            
            /// <summary>
            /// The unit text that accompanies the number. It is stored separately and is not
            /// applied to PeopleNumber_Text by this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tablePeopleNumber.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'PeopleNumber\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePeopleNumber.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// The value is kept as a string alongside the unit column. A stored "12" comes back as
            /// "12", and turning it into a number is left to callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PeopleNumber_Text {
                get {
                    try {
                        return ((string)(this[this.tablePeopleNumber.PeopleNumber_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The split literal still yields the message "is DBNull." in full.
                        throw new global::System.Data.StrongTypingException("The value for column \'PeopleNumber_Text\' in table \'PeopleNumber\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tablePeopleNumber.PeopleNumber_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the parent space. This getter throws StrongTypingException when
            /// the cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tablePeopleNumber.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'PeopleNumber\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePeopleNumber.Space_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates over "Space_PeopleNumber", the same relation SpaceRow.GetPeopleNumberRows
            /// uses in the opposite direction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_PeopleNumber"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_PeopleNumber"]);
                }
            }
            
            /// <summary>
            /// True when no unit is stored. The number text may still be present without it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tablePeopleNumber.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tablePeopleNumber.unitColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard to call before reading PeopleNumber_Text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeopleNumber_TextNull() {
                return this.IsNull(this.tablePeopleNumber.PeopleNumber_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeopleNumber_TextNull() {
                this[this.tablePeopleNumber.PeopleNumber_TextColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the row has no space key. SpaceRow then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tablePeopleNumber.Space_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tablePeopleNumber.Space_IdColumn] = System.Convert.DBNull;
            }
        }
        #endregion
        
        #region Nested type: PeopleHeatGainRow

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PeopleHeatGainRow : DataRow {
            
            /// <summary>
            /// Typed table reference used by every accessor of PeopleHeatGainRow.
            /// </summary>
            private PeopleHeatGainDataTable tablePeopleHeatGain;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PeopleHeatGainRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablePeopleHeatGain = ((PeopleHeatGainDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for this heat gain value, stored separately from the value text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tablePeopleHeatGain.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'PeopleHeatGain\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePeopleHeatGain.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// A space can own several heat gain rows under one relation. This text column,
            /// together with unit, is what describes each of them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string heatGainType {
                get {
                    try {
                        return ((string)(this[this.tablePeopleHeatGain.heatGainTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'heatGainType\' in table \'PeopleHeatGain\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePeopleHeatGain.heatGainTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// The heat gain value as stored text, returned without parsing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PeopleHeatGain_Text {
                get {
                    try {
                        return ((string)(this[this.tablePeopleHeatGain.PeopleHeatGain_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The joined literals produce the standard "is DBNull." message.
                        throw new global::System.Data.StrongTypingException("The value for column \'PeopleHeatGain_Text\' in table \'PeopleHeatGain\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tablePeopleHeatGain.PeopleHeatGain_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull key throws StrongTypingException. The base DataRow.IsNull, given
            /// tablePeopleHeatGain.Space_IdColumn, can test the cell beforehand.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tablePeopleHeatGain.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'PeopleHeatGain\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePeopleHeatGain.Space_IdColumn] = value;
                }
            }
        }
        #endregion
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MaterialRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed MaterialDataTable reference, set in the constructor and used by every accessor
            /// of MaterialRow.
            /// </summary>
            private MaterialDataTable tableMaterial;
            
            /// <summary>
            /// Internal constructor. Rows come from the material table, which supplies the builder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MaterialRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMaterial = ((MaterialDataTable)(this.Table));
            }
            
            /// <summary>
            /// Material name as a string. A DBNull cell throws StrongTypingException, so check
            /// IsNameNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableMaterial.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Material\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterial.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Free-text description with the same DBNull rule. It is independent of Name, so
            /// either may be missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableMaterial.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Material\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterial.DescriptionColumn] = value;
                }
            }

            /// <summary>
            /// The material's string id, distinct from the integer Material_Id. It goes through the
            /// same guarded read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMaterial.idColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Material\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMaterial.idColumn] = value;
                }
            }
            
            /// <summary>
            /// Material_Id has no DBNull guard. A null cell throws InvalidCastException directly,
            /// so the getter treats the column as always filled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    return ((int)(this[this.tableMaterial.Material_IdColumn]));
                }
                set {
                    this[this.tableMaterial.Material_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the root gbXML row. StrongTypingException is thrown when the
            /// cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableMaterial.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Material\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterial.gbXML_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation over "gbXML_Material". It returns null when gbXML_Id is DBNull or
            /// matches no row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Material"])));
                }
                // Assigning a root row writes its key into this material's child columns of the
                // relation. Assigning null sets them to DBNull.
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Material"]);
                }
            }
            
            /// <summary>
            /// True when the material has no stored name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableMaterial.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableMaterial.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when no description is stored. Reading Description would throw in that case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableMaterial.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableMaterial.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableMaterial.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableMaterial.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the material is detached from any gbXML root row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableMaterial.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableMaterial.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the thermal resistance child rows of this material, or an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _R_valueRow[] _GetR_valueRows() {
                // The relation name keeps the hyphen of table "R-value", as seen in the exception
                // texts. Lookups must use "Material_R-value" exactly, not the underscored form in
                // the type names.
                if ((this.Table.ChildRelations["Material_R-value"] == null)) {
                    return new _R_valueRow[0];
                }
                else {
                    // The typed cast relies on the R-value table producing _R_valueRow arrays.
                    return ((_R_valueRow[])(this.GetChildRows(this.Table.ChildRelations["Material_R-value"])));
                }
            }
            
            /// <summary>
            /// Thickness rows via "Material_Thickness", with the empty-array fallback when the
            /// relation is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThicknessRow[] GetThicknessRows() {
                if ((this.Table.ChildRelations["Material_Thickness"] == null)) {
                    return new ThicknessRow[0];
                }
                else {
                    return ((ThicknessRow[])(this.GetChildRows(this.Table.ChildRelations["Material_Thickness"])));
                }
            }
            
            /// <summary>
            /// Conductivity rows via "Material_Conductivity". Each call returns a new array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConductivityRow[] GetConductivityRows() {
                if ((this.Table.ChildRelations["Material_Conductivity"] == null)) {
                    return new ConductivityRow[0];
                }
                else {
                    return ((ConductivityRow[])(this.GetChildRows(this.Table.ChildRelations["Material_Conductivity"])));
                }
            }
            
            /// <summary>
            /// Density rows via "Material_Density", following the same pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DensityRow[] GetDensityRows() {
                if ((this.Table.ChildRelations["Material_Density"] == null)) {
                    return new DensityRow[0];
                }
                else {
                    return ((DensityRow[])(this.GetChildRows(this.Table.ChildRelations["Material_Density"])));
                }
            }
            
            /// <summary>
            /// SpecificHeat rows via "Material_SpecificHeat". A material without them yields length
            /// 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecificHeatRow[] GetSpecificHeatRows() {
                if ((this.Table.ChildRelations["Material_SpecificHeat"] == null)) {
                    return new SpecificHeatRow[0];
                }
                else {
                    return ((SpecificHeatRow[])(this.GetChildRows(this.Table.ChildRelations["Material_SpecificHeat"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class _R_valueRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the R-value table, used by every accessor of _R_valueRow.
            /// </summary>
            private _R_valueDataTable table_R_value;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal _R_valueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table_R_value = ((_R_valueDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for the R-value, stored separately from the value text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.table_R_value.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'R-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_R_value.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// The R-value kept as unparsed text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string _R_value_Text {
                get {
                    try {
                        return ((string)(this[this.table_R_value._R_value_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column "R-value_Text" and the table "R-value", the
                        // hyphenated names the data uses, not the C# identifiers.
                        throw new global::System.Data.StrongTypingException("The value for column \'R-value_Text\' in table \'R-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_R_value._R_value_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the owning material. It throws StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        return ((int)(this[this.table_R_value.Material_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Material_Id\' in table \'R-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_R_value.Material_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reverse of MaterialRow._GetR_valueRows over the same hyphenated relation name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    return ((MaterialRow)(this.GetParentRow(this.Table.ParentRelations["Material_R-value"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Material_R-value"]);
                }
            }
            
            /// <summary>
            /// True when no unit is stored for this R-value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.table_R_value.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.table_R_value.unitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard to call before reading _R_value_Text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is_R_value_TextNull() {
                return this.IsNull(this.table_R_value._R_value_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set_R_value_TextNull() {
                this[this.table_R_value._R_value_TextColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the row has no material key. MaterialRow then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaterial_IdNull() {
                return this.IsNull(this.table_R_value.Material_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaterial_IdNull() {
                this[this.table_R_value.Material_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ThicknessRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the thickness table, used by every accessor of ThicknessRow.
            /// </summary>
            private ThicknessDataTable tableThickness;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThicknessRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableThickness = ((ThicknessDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for the thickness value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableThickness.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'Thickness\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableThickness.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// The thickness stored as text. A stored "0.2" returns "0.2", and callers parse it
            /// together with unit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Thickness_Text {
                get {
                    try {
                        return ((string)(this[this.tableThickness.Thickness_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Thickness_Text\' in table \'Thickness\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableThickness.Thickness_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the owning material, with StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        return ((int)(this[this.tableThickness.Material_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Material_Id\' in table \'Thickness\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableThickness.Material_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation over "Material_Thickness". It is null when the key is DBNull or
            /// unmatched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    return ((MaterialRow)(this.GetParentRow(this.Table.ParentRelations["Material_Thickness"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Material_Thickness"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableThickness.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableThickness.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThickness_TextNull() {
                return this.IsNull(this.tableThickness.Thickness_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThickness_TextNull() {
                this[this.tableThickness.Thickness_TextColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the thickness row is detached from any material.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaterial_IdNull() {
                return this.IsNull(this.tableThickness.Material_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaterial_IdNull() {
                this[this.tableThickness.Material_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ConductivityRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the conductivity table, used by every accessor of
            /// ConductivityRow.
            /// </summary>
            private ConductivityDataTable tableConductivity;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConductivityRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConductivity = ((ConductivityDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for the conductivity value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableConductivity.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'Conductivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConductivity.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// Conductivity as unparsed text, guarded against DBNull like the other value columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Conductivity_Text {
                get {
                    try {
                        return ((string)(this[this.tableConductivity.Conductivity_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conductivity_Text\' in table \'Conductivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConductivity.Conductivity_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the owning material.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        return ((int)(this[this.tableConductivity.Material_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Material_Id\' in table \'Conductivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConductivity.Material_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the material over "Material_Conductivity".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    return ((MaterialRow)(this.GetParentRow(this.Table.ParentRelations["Material_Conductivity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Material_Conductivity"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableConductivity.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableConductivity.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConductivity_TextNull() {
                return this.IsNull(this.tableConductivity.Conductivity_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConductivity_TextNull() {
                this[this.tableConductivity.Conductivity_TextColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the conductivity row has no material key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaterial_IdNull() {
                return this.IsNull(this.tableConductivity.Material_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaterial_IdNull() {
                this[this.tableConductivity.Material_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DensityRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the density table, used by every accessor of DensityRow.
            /// </summary>
            private DensityDataTable tableDensity;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DensityRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDensity = ((DensityDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for the density value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableDensity.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'Density\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDensity.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// Density kept as text, to be parsed by callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Density_Text {
                get {
                    try {
                        return ((string)(this[this.tableDensity.Density_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Density_Text\' in table \'Density\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDensity.Density_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the owning material.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        return ((int)(this[this.tableDensity.Material_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Material_Id\' in table \'Density\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDensity.Material_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the material over "Material_Density". It returns null if unmatched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    return ((MaterialRow)(this.GetParentRow(this.Table.ParentRelations["Material_Density"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Material_Density"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableDensity.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableDensity.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDensity_TextNull() {
                return this.IsNull(this.tableDensity.Density_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDensity_TextNull() {
                this[this.tableDensity.Density_TextColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the density row has no material key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaterial_IdNull() {
                return this.IsNull(this.tableDensity.Material_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaterial_IdNull() {
                this[this.tableDensity.Material_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SpecificHeatRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the specific heat table, used by every accessor of
            /// SpecificHeatRow.
            /// </summary>
            private SpecificHeatDataTable tableSpecificHeat;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecificHeatRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSpecificHeat = ((SpecificHeatDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for the specific heat value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableSpecificHeat.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'SpecificHeat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecificHeat.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// Specific heat as stored text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SpecificHeat_Text {
                get {
                    try {
                        return ((string)(this[this.tableSpecificHeat.SpecificHeat_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpecificHeat_Text\' in table \'SpecificHeat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecificHeat.SpecificHeat_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the owning material, with StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        return ((int)(this[this.tableSpecificHeat.Material_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Material_Id\' in table \'SpecificHeat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecificHeat.Material_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the material over "Material_SpecificHeat".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    return ((MaterialRow)(this.GetParentRow(this.Table.ParentRelations["Material_SpecificHeat"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Material_SpecificHeat"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableSpecificHeat.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableSpecificHeat.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpecificHeat_TextNull() {
                return this.IsNull(this.tableSpecificHeat.SpecificHeat_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpecificHeat_TextNull() {
                this[this.tableSpecificHeat.SpecificHeat_TextColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the specific heat row is detached from any material.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaterial_IdNull() {
                return this.IsNull(this.tableSpecificHeat.Material_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaterial_IdNull() {
                this[this.tableSpecificHeat.Material_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WindowTypeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to WindowTypeDataTable, used by every accessor of WindowTypeRow.
            /// </summary>
            private WindowTypeDataTable tableWindowType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WindowTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWindowType = ((WindowTypeDataTable)(this.Table));
            }
            
            /// <summary>
            /// Window type name, read with the usual DBNull translation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableWindowType.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'WindowType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWindowType.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Description text, independent of Name. Either one may be DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableWindowType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'WindowType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWindowType.DescriptionColumn] = value;
                }
            }

            /// <summary>
            /// String id of the window type, separate from the integer WindowType_Id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableWindowType.idColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'WindowType\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableWindowType.idColumn] = value;
                }
            }
            
            /// <summary>
            /// WindowType_Id has no DBNull guard, so a null cell throws InvalidCastException
            /// unwrapped.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    return ((int)(this[this.tableWindowType.WindowType_IdColumn]));
                }
                set {
                    this[this.tableWindowType.WindowType_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the root gbXML row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableWindowType.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'WindowType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWindowType.gbXML_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation over "gbXML_WindowType". Materials and window types can share one
            /// root row through their separate relations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_WindowType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_WindowType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableWindowType.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableWindowType.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableWindowType.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableWindowType.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableWindowType.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableWindowType.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the window type is detached from the root row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableWindowType.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableWindowType.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// U-value child rows of this window type, or an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRow[] _GetU_valueRows() {
                // As with "Material_R-value", the relation name keeps its hyphen.
                // "WindowType_U-value" must match the registered relation exactly.
                if ((this.Table.ChildRelations["WindowType_U-value"] == null)) {
                    return new _U_valueRow[0];
                }
                else {
                    return ((_U_valueRow[])(this.GetChildRows(this.Table.ChildRelations["WindowType_U-value"])));
                }
            }
            
            /// <summary>
            /// Solar heat gain coefficient rows. A window type can have several, one per stored
            /// solarIncidentAngle text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolarHeatGainCoeffRow[] GetSolarHeatGainCoeffRows() {
                if ((this.Table.ChildRelations["WindowType_SolarHeatGainCoeff"] == null)) {
                    return new SolarHeatGainCoeffRow[0];
                }
                else {
                    return ((SolarHeatGainCoeffRow[])(this.GetChildRows(this.Table.ChildRelations["WindowType_SolarHeatGainCoeff"])));
                }
            }
            
            /// <summary>
            /// Transmittance rows via "WindowType_Transmittance", with the same empty-array
            /// fallback.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransmittanceRow[] GetTransmittanceRows() {
                if ((this.Table.ChildRelations["WindowType_Transmittance"] == null)) {
                    return new TransmittanceRow[0];
                }
                else {
                    return ((TransmittanceRow[])(this.GetChildRows(this.Table.ChildRelations["WindowType_Transmittance"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SolarHeatGainCoeffRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table reference used by every accessor of SolarHeatGainCoeffRow.
            /// </summary>
            private SolarHeatGainCoeffDataTable tableSolarHeatGainCoeff;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SolarHeatGainCoeffRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSolarHeatGainCoeff = ((SolarHeatGainCoeffDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unit text for the coefficient.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableSolarHeatGainCoeff.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'SolarHeatGainCoeff\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolarHeatGainCoeff.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// The incident angle is kept as text, so comparing or sorting rows by angle needs
            /// parsing first. Compared as strings, "10" sorts before "9".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string solarIncidentAngle {
                get {
                    try {
                        return ((string)(this[this.tableSolarHeatGainCoeff.solarIncidentAngleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Joining the literal with "" leaves the message unchanged: "...is
                        // DBNull.".
                        throw new global::System.Data.StrongTypingException("The value for column \'solarIncidentAngle\' in table \'SolarHeatGainCoeff\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableSolarHeatGainCoeff.solarIncidentAngleColumn] = value;
                }
            }
            
            /// <summary>
            /// The coefficient value as stored text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolarHeatGainCoeff_Text {
                get {
                    try {
                        return ((string)(this[this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The two literals join into the full message ending "is DBNull.".
                        throw new global::System.Data.StrongTypingException("The value for column \'SolarHeatGainCoeff_Text\' in table \'SolarHeatGainCoeff\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable key toward the owning window type, with StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    try {
                        return ((int)(this[this.tableSolarHeatGainCoeff.WindowType_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WindowType_Id\' in table \'SolarHeatGainCoeff\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolarHeatGainCoeff.WindowType_IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reverse of WindowTypeRow.GetSolarHeatGainCoeffRows over
            /// "WindowType_SolarHeatGainCoeff". It returns null when the key is DBNull or
            /// unmatched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow WindowTypeRow {
                get {
                    return ((WindowTypeRow)(this.GetParentRow(this.Table.ParentRelations["WindowType_SolarHeatGainCoeff"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WindowType_SolarHeatGainCoeff"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
