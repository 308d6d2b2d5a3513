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
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MaterialRow : global::System.Data.DataRow {
            
            private MaterialDataTable tableMaterial;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MaterialRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The typed table is cached once here so that every accessor can reach its column
                // objects without recasting Table. The constructor is internal because rows are
                // built by the table through a DataRowBuilder rather than by callers.
                this.tableMaterial = ((MaterialDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // A string cast of DBNull throws InvalidCastException, which is rethrown
                        // as StrongTypingException. Call IsNameNull first when the column may be
                        // empty.
                        return ((string)(this[this.tableMaterial.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original cast error is kept as the inner exception, so the column
                        // name and the cause both stay available to handlers.
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Material\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterial.NameColumn] = value;
                }
            }
            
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id
            {
                get
                {
                    try
                    {
                        // The id is the string identifier carried in from the import. Relations do
                        // not use it; they join on the integer Material_Id.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    // Unlike the other column getters this one has no try/catch, so a DBNull in
                    // Material_Id surfaces as a bare InvalidCastException rather than a
                    // StrongTypingException. Code reading it relies on the column always holding a
                    // value, since it is the key that the child tables point back to.
                    return ((int)(this[this.tableMaterial.Material_IdColumn]));
                }
                set {
                    this[this.tableMaterial.Material_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        // gbXML_Id is nullable here, unlike Material_Id. A material that is not
                        // attached to a gbXML row reads as DBNull and throws
                        // StrongTypingException; check IsgbXML_IdNull first.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    // GetParentRow returns null when the row has no parent under this relation.
                    // Callers must null-check the result before using it.
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Material"])));
                }
                set {
                    // SetParentRow copies the parent's key into this row's gbXML_Id, so the
                    // gbXMLRow property and gbXML_Id stay in step. Assigning one of them changes
                    // what the other reports.
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Material"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableMaterial.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                // Convert.DBNull is DBNull.Value. Writing it marks the column as null, so
                // IsNameNull then returns true and the Name getter throws.
                this[this.tableMaterial.NameColumn] = global::System.Convert.DBNull;
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableMaterial.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableMaterial.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _R_valueRow[] _GetR_valueRows() {
                // If the relation has not been added to the DataSet, the method returns an empty
                // array instead of throwing. Callers therefore cannot tell "no relation" apart
                // from "no child rows". The relation name keeps the hyphen from the XML element
                // name, while the method name uses an underscore in its place.
                if ((this.Table.ChildRelations["Material_R-value"] == null)) {
                    return new _R_valueRow[0];
                }
                else {
                    // GetChildRows returns DataRow[] typed to the child table's row class, so this
                    // cast succeeds only while the relation's child table is the
                    // _R_valueDataTable. The order of the rows follows the child table, not any
                    // sort.
                    return ((_R_valueRow[])(this.GetChildRows(this.Table.ChildRelations["Material_R-value"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThicknessRow[] GetThicknessRows() {
                if ((this.Table.ChildRelations["Material_Thickness"] == null)) {
                    return new ThicknessRow[0];
                }
                else {
                    // The cast to ThicknessRow[] depends on the Material_Thickness relation
                    // pointing at the Thickness table.
                    return ((ThicknessRow[])(this.GetChildRows(this.Table.ChildRelations["Material_Thickness"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConductivityRow[] GetConductivityRows() {
                if ((this.Table.ChildRelations["Material_Conductivity"] == null)) {
                    return new ConductivityRow[0];
                }
                else {
                    // The cast to ConductivityRow[] depends on the relation's child table being
                    // the Conductivity table.
                    return ((ConductivityRow[])(this.GetChildRows(this.Table.ChildRelations["Material_Conductivity"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DensityRow[] GetDensityRows() {
                if ((this.Table.ChildRelations["Material_Density"] == null)) {
                    return new DensityRow[0];
                }
                else {
                    // The cast to DensityRow[] depends on the relation's child table being the
                    // Density table.
                    return ((DensityRow[])(this.GetChildRows(this.Table.ChildRelations["Material_Density"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecificHeatRow[] GetSpecificHeatRows() {
                if ((this.Table.ChildRelations["Material_SpecificHeat"] == null)) {
                    return new SpecificHeatRow[0];
                }
                else {
                    // The cast to SpecificHeatRow[] depends on the relation's child table being
                    // the SpecificHeat table.
                    return ((SpecificHeatRow[])(this.GetChildRows(this.Table.ChildRelations["Material_SpecificHeat"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class _R_valueRow : global::System.Data.DataRow {
            
            private _R_valueDataTable table_R_value;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal _R_valueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The table is cached for the column lookups below; the field name keeps the
                // leading underscore of the row type's name.
                this.table_R_value = ((_R_valueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        // The unit is stored as free text next to the value and is not checked or
                        // converted here. Pair it with _R_value_Text before doing any arithmetic.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string _R_value_Text {
                get {
                    try {
                        // The R-value is held as a string, not a number, so parsing and culture
                        // handling are left to the caller. A DBNull throws StrongTypingException.
                        return ((string)(this[this.table_R_value._R_value_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'R-value_Text\' in table \'R-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_R_value._R_value_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        // In child tables Material_Id is nullable, so an unlinked row throws here;
                        // IsMaterial_IdNull tells whether the row has a parent.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    // The result is null for an orphan R-value row. The lookup goes by
                    // Material_Id, so it depends on that column matching a MaterialRow's
                    // Material_Id.
                    return ((MaterialRow)(this.GetParentRow(this.Table.ParentRelations["Material_R-value"])));
                }
                set {
                    // Setting the parent rewrites Material_Id on this row, so the setter and the
                    // Material_Id property are two routes to the same link.
                    this.SetParentRow(value, this.Table.ParentRelations["Material_R-value"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.table_R_value.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.table_R_value.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is_R_value_TextNull() {
                return this.IsNull(this.table_R_value._R_value_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set_R_value_TextNull() {
                this[this.table_R_value._R_value_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaterial_IdNull() {
                return this.IsNull(this.table_R_value.Material_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaterial_IdNull() {
                // Clearing the foreign key detaches the row from its material, after which
                // MaterialRow returns null.
                this[this.table_R_value.Material_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ThicknessRow : global::System.Data.DataRow {
            
            private ThicknessDataTable tableThickness;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThicknessRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableThickness = ((ThicknessDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        // The unit is free text kept alongside Thickness_Text; no conversion is
                        // done here.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Thickness_Text {
                get {
                    try {
                        // The thickness is stored as text, so the caller parses it.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Material_Id {
                get {
                    try {
                        // This column is the foreign key to MaterialRow.Material_Id and throws
                        // StrongTypingException while it is DBNull.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    // The result is null when Material_Id matches no material or is DBNull.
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
            
            private ConductivityDataTable tableConductivity;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConductivityRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConductivity = ((ConductivityDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        // The unit is stored as text next to Conductivity_Text and is not
                        // validated.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Conductivity_Text {
                get {
                    try {
                        // The conductivity is kept as a string, so numeric parsing is the caller's
                        // job.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    // The result is null for a conductivity row with no matching material.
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
            
            private DensityDataTable tableDensity;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DensityRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDensity = ((DensityDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        // The unit is stored as text next to Density_Text and is not validated.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Density_Text {
                get {
                    try {
                        // The density is a raw string from the import, so the caller parses it.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    // The result is null when no material owns this density row.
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
            
            private SpecificHeatDataTable tableSpecificHeat;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecificHeatRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSpecificHeat = ((SpecificHeatDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        // The unit is stored as text next to SpecificHeat_Text and is not
                        // validated.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SpecificHeat_Text {
                get {
                    try {
                        // The specific heat is a raw string, so the caller parses it.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow MaterialRow {
                get {
                    // The result is null when no material owns this specific-heat row.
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
            
            private WindowTypeDataTable tableWindowType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WindowTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWindowType = ((WindowTypeDataTable)(this.Table));
            }
            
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id
            {
                get
                {
                    try
                    {
                        // The id is a string attribute value and is separate from the integer
                        // WindowType_Id key used by the relations.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    // Like Material_Id, this key getter has no DBNull guard, so a missing value
                    // throws InvalidCastException directly. The SolarHeatGainCoeff, U-value and
                    // Transmittance rows link to their window type through this value.
                    return ((int)(this[this.tableWindowType.WindowType_IdColumn]));
                }
                set {
                    this[this.tableWindowType.WindowType_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        // The setter for this column throws StrongTypingException while it is
                        // DBNull; check IsgbXML_IdNull when the window type may be unattached.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    // The result is null when the window type has no gbXML parent.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableWindowType.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableWindowType.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRow[] _GetU_valueRows() {
                // The same empty-array fallback applies when the relation is absent. The name
                // "WindowType_U-value" keeps its hyphen, so it must match the relation name
                // character for character; a mismatch silently yields an empty result instead of
                // an error.
                if ((this.Table.ChildRelations["WindowType_U-value"] == null)) {
                    return new _U_valueRow[0];
                }
                else {
                    return ((_U_valueRow[])(this.GetChildRows(this.Table.ChildRelations["WindowType_U-value"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolarHeatGainCoeffRow[] GetSolarHeatGainCoeffRows() {
                if ((this.Table.ChildRelations["WindowType_SolarHeatGainCoeff"] == null)) {
                    return new SolarHeatGainCoeffRow[0];
                }
                else {
                    // The result is an empty array if the relation is missing, otherwise the child
                    // rows cast to SolarHeatGainCoeffRow[].
                    return ((SolarHeatGainCoeffRow[])(this.GetChildRows(this.Table.ChildRelations["WindowType_SolarHeatGainCoeff"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransmittanceRow[] GetTransmittanceRows() {
                if ((this.Table.ChildRelations["WindowType_Transmittance"] == null)) {
                    return new TransmittanceRow[0];
                }
                else {
                    // The result is an empty array if the relation is missing, otherwise the child
                    // rows cast to TransmittanceRow[].
                    return ((TransmittanceRow[])(this.GetChildRows(this.Table.ChildRelations["WindowType_Transmittance"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SolarHeatGainCoeffRow : global::System.Data.DataRow {
            
            private SolarHeatGainCoeffDataTable tableSolarHeatGainCoeff;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SolarHeatGainCoeffRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSolarHeatGainCoeff = ((SolarHeatGainCoeffDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        // The unit is kept as text alongside the coefficient.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string solarIncidentAngle {
                get {
                    try {
                        // The incident angle is held as a string, so a coefficient row is
                        // identified by window type plus angle text. Read the value with care,
                        // because this row type has no IsNull helpers and a DBNull always throws.
                        return ((string)(this[this.tableSolarHeatGainCoeff.solarIncidentAngleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'solarIncidentAngle\' in table \'SolarHeatGainCoeff\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableSolarHeatGainCoeff.solarIncidentAngleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolarHeatGainCoeff_Text {
                get {
                    try {
                        // The coefficient is a string, so the caller parses it. No
                        // IsSolarHeatGainCoeff_TextNull helper exists here, so a DBNull can only
                        // be caught as StrongTypingException.
                        return ((string)(this[this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SolarHeatGainCoeff_Text\' in table \'SolarHeatGainCoeff\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    try {
                        // WindowType_Id is the foreign key to WindowTypeRow.WindowType_Id, and
                        // reading it throws while it is DBNull.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow WindowTypeRow {
                get {
                    // The result is null when no window type matches WindowType_Id.
                    return ((WindowTypeRow)(this.GetParentRow(this.Table.ParentRelations["WindowType_SolarHeatGainCoeff"])));
                }
                set {
                    // Assigning the parent rewrites WindowType_Id on this row.
                    this.SetParentRow(value, this.Table.ParentRelations["WindowType_SolarHeatGainCoeff"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
