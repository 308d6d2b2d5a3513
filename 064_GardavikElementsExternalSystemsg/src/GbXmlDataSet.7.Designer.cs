#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ScheduleValueRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleRow DayScheduleRow {
                get {
                    return ((DayScheduleRow)(this.GetParentRow(this.Table.ParentRelations["DaySchedule_ScheduleValue"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DaySchedule_ScheduleValue"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScheduleValue_TextNull() {
                return this.IsNull(this.tableScheduleValue.ScheduleValue_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScheduleValue_TextNull() {
                this[this.tableScheduleValue.ScheduleValue_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaySchedule_IdNull() {
                return this.IsNull(this.tableScheduleValue.DaySchedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaySchedule_IdNull() {
                this[this.tableScheduleValue.DaySchedule_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ZoneRow : global::System.Data.DataRow {
            
            private ZoneDataTable tableZone;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ZoneRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableZone = ((ZoneDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableZone.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableZone.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADObjectId {
                get {
                    try {
                        return ((string)(this[this.tableZone.CADObjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADObjectId\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.CADObjectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TypeCode {
                get {
                    try {
                        return ((string)(this[this.tableZone.TypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TypeCode\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.TypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Zone_Id {
                get {
                    return ((int)(this[this.tableZone.Zone_IdColumn]));
                }
                set {
                    this[this.tableZone.Zone_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableZone.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Zone"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Zone"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableZone.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableZone.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableZone.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableZone.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADObjectIdNull() {
                return this.IsNull(this.tableZone.CADObjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADObjectIdNull() {
                this[this.tableZone.CADObjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeCodeNull() {
                return this.IsNull(this.tableZone.TypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeCodeNull() {
                this[this.tableZone.TypeCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableZone.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableZone.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignHeatTRow[] GetDesignHeatTRows() {
                if ((this.Table.ChildRelations["Zone_DesignHeatT"] == null)) {
                    return new DesignHeatTRow[0];
                }
                else {
                    return ((DesignHeatTRow[])(this.GetChildRows(this.Table.ChildRelations["Zone_DesignHeatT"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignCoolTRow[] GetDesignCoolTRows() {
                if ((this.Table.ChildRelations["Zone_DesignCoolT"] == null)) {
                    return new DesignCoolTRow[0];
                }
                else {
                    return ((DesignCoolTRow[])(this.GetChildRows(this.Table.ChildRelations["Zone_DesignCoolT"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DesignHeatTRow : global::System.Data.DataRow {
            
            private DesignHeatTDataTable tableDesignHeatT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DesignHeatTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDesignHeatT = ((DesignHeatTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableDesignHeatT.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'DesignHeatT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignHeatT.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DesignHeatT_Text {
                get {
                    try {
                        return ((string)(this[this.tableDesignHeatT.DesignHeatT_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DesignHeatT_Text\' in table \'DesignHeatT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignHeatT.DesignHeatT_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Zone_Id {
                get {
                    try {
                        return ((int)(this[this.tableDesignHeatT.Zone_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zone_Id\' in table \'DesignHeatT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignHeatT.Zone_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow ZoneRow {
                get {
                    return ((ZoneRow)(this.GetParentRow(this.Table.ParentRelations["Zone_DesignHeatT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Zone_DesignHeatT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableDesignHeatT.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableDesignHeatT.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDesignHeatT_TextNull() {
                return this.IsNull(this.tableDesignHeatT.DesignHeatT_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDesignHeatT_TextNull() {
                this[this.tableDesignHeatT.DesignHeatT_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZone_IdNull() {
                return this.IsNull(this.tableDesignHeatT.Zone_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZone_IdNull() {
                this[this.tableDesignHeatT.Zone_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DesignCoolTRow : global::System.Data.DataRow {
            
            private DesignCoolTDataTable tableDesignCoolT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DesignCoolTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDesignCoolT = ((DesignCoolTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableDesignCoolT.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'DesignCoolT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignCoolT.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DesignCoolT_Text {
                get {
                    try {
                        return ((string)(this[this.tableDesignCoolT.DesignCoolT_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DesignCoolT_Text\' in table \'DesignCoolT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignCoolT.DesignCoolT_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Zone_Id {
                get {
                    try {
                        return ((int)(this[this.tableDesignCoolT.Zone_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zone_Id\' in table \'DesignCoolT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignCoolT.Zone_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow ZoneRow {
                get {
                    return ((ZoneRow)(this.GetParentRow(this.Table.ParentRelations["Zone_DesignCoolT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Zone_DesignCoolT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableDesignCoolT.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableDesignCoolT.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDesignCoolT_TextNull() {
                return this.IsNull(this.tableDesignCoolT.DesignCoolT_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDesignCoolT_TextNull() {
                this[this.tableDesignCoolT.DesignCoolT_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZone_IdNull() {
                return this.IsNull(this.tableDesignCoolT.Zone_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZone_IdNull() {
                this[this.tableDesignCoolT.Zone_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DocumentHistoryRow : global::System.Data.DataRow {
            
            private DocumentHistoryDataTable tableDocumentHistory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DocumentHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDocumentHistory = ((DocumentHistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    return ((int)(this[this.tableDocumentHistory.DocumentHistory_IdColumn]));
                }
                set {
                    this[this.tableDocumentHistory.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableDocumentHistory.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'DocumentHistory\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocumentHistory.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_DocumentHistory"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_DocumentHistory"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableDocumentHistory.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableDocumentHistory.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProgramInfoRow[] GetProgramInfoRows() {
                if ((this.Table.ChildRelations["DocumentHistory_ProgramInfo"] == null)) {
                    return new ProgramInfoRow[0];
                }
                else {
                    return ((ProgramInfoRow[])(this.GetChildRows(this.Table.ChildRelations["DocumentHistory_ProgramInfo"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonInfoRow[] GetPersonInfoRows() {
                if ((this.Table.ChildRelations["DocumentHistory_PersonInfo"] == null)) {
                    return new PersonInfoRow[0];
                }
                else {
                    return ((PersonInfoRow[])(this.GetChildRows(this.Table.ChildRelations["DocumentHistory_PersonInfo"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreatedByRow[] GetCreatedByRows() {
                if ((this.Table.ChildRelations["DocumentHistory_CreatedBy"] == null)) {
                    return new CreatedByRow[0];
                }
                else {
                    return ((CreatedByRow[])(this.GetChildRows(this.Table.ChildRelations["DocumentHistory_CreatedBy"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProgramInfoRow : global::System.Data.DataRow {
            
            private ProgramInfoDataTable tableProgramInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProgramInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProgramInfo = ((ProgramInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyName\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.CompanyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.ProductNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductName\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Version\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Platform {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.PlatformColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Platform\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.PlatformColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    try {
                        return ((int)(this[this.tableProgramInfo.DocumentHistory_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentHistory_Id\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow DocumentHistoryRow {
                get {
                    return ((DocumentHistoryRow)(this.GetParentRow(this.Table.ParentRelations["DocumentHistory_ProgramInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DocumentHistory_ProgramInfo"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableProgramInfo.CompanyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableProgramInfo.CompanyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductNameNull() {
                return this.IsNull(this.tableProgramInfo.ProductNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductNameNull() {
                this[this.tableProgramInfo.ProductNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableProgramInfo.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableProgramInfo.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlatformNull() {
                return this.IsNull(this.tableProgramInfo.PlatformColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlatformNull() {
                this[this.tableProgramInfo.PlatformColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableProgramInfo.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableProgramInfo.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentHistory_IdNull() {
                return this.IsNull(this.tableProgramInfo.DocumentHistory_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentHistory_IdNull() {
                this[this.tableProgramInfo.DocumentHistory_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PersonInfoRow : global::System.Data.DataRow {
            
            private PersonInfoDataTable tablePersonInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PersonInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePersonInfo = ((PersonInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastName {
                get {
                    try {
                        return ((string)(this[this.tablePersonInfo.LastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastName\' in table \'PersonInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePersonInfo.LastNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tablePersonInfo.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PersonInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePersonInfo.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    try {
                        return ((int)(this[this.tablePersonInfo.DocumentHistory_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentHistory_Id\' in table \'PersonInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePersonInfo.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow DocumentHistoryRow {
                get {
                    return ((DocumentHistoryRow)(this.GetParentRow(this.Table.ParentRelations["DocumentHistory_PersonInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DocumentHistory_PersonInfo"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastNameNull() {
                return this.IsNull(this.tablePersonInfo.LastNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastNameNull() {
                this[this.tablePersonInfo.LastNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tablePersonInfo.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tablePersonInfo.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentHistory_IdNull() {
                return this.IsNull(this.tablePersonInfo.DocumentHistory_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentHistory_IdNull() {
                this[this.tablePersonInfo.DocumentHistory_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CreatedByRow : global::System.Data.DataRow {
            
            private CreatedByDataTable tableCreatedBy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CreatedByRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreatedBy = ((CreatedByDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADModelId {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.CADModelIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADModelId\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.CADModelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string personId {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.personIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'personId\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.personIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string programId {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.programIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'programId\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.programIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string date {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'date\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    try {
                        return ((int)(this[this.tableCreatedBy.DocumentHistory_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentHistory_Id\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow DocumentHistoryRow {
                get {
                    return ((DocumentHistoryRow)(this.GetParentRow(this.Table.ParentRelations["DocumentHistory_CreatedBy"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DocumentHistory_CreatedBy"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADModelIdNull() {
                return this.IsNull(this.tableCreatedBy.CADModelIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADModelIdNull() {
                this[this.tableCreatedBy.CADModelIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspersonIdNull() {
                return this.IsNull(this.tableCreatedBy.personIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpersonIdNull() {
                this[this.tableCreatedBy.personIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprogramIdNull() {
                return this.IsNull(this.tableCreatedBy.programIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprogramIdNull() {
                this[this.tableCreatedBy.programIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdateNull() {
                return this.IsNull(this.tableCreatedBy.dateColumn);
            }
        }
    }
}

#pragma warning restore 1591
