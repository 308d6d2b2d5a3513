#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SolarHeatGainCoeffRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableSolarHeatGainCoeff.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssolarIncidentAngleNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.solarIncidentAngleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsolarIncidentAngleNull() {
                this[this.tableSolarHeatGainCoeff.solarIncidentAngleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSolarHeatGainCoeff_TextNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolarHeatGainCoeff_TextNull() {
                this[this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWindowType_IdNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.WindowType_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWindowType_IdNull() {
                this[this.tableSolarHeatGainCoeff.WindowType_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TransmittanceRow : global::System.Data.DataRow {
            
            private TransmittanceDataTable tableTransmittance;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransmittanceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTransmittance = ((TransmittanceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableTransmittance.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableTransmittance.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Transmittance_Text {
                get {
                    try {
                        return ((string)(this[this.tableTransmittance.Transmittance_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Transmittance_Text\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.Transmittance_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    try {
                        return ((int)(this[this.tableTransmittance.WindowType_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WindowType_Id\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.WindowType_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow WindowTypeRow {
                get {
                    return ((WindowTypeRow)(this.GetParentRow(this.Table.ParentRelations["WindowType_Transmittance"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WindowType_Transmittance"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableTransmittance.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableTransmittance.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableTransmittance.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableTransmittance.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransmittance_TextNull() {
                return this.IsNull(this.tableTransmittance.Transmittance_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransmittance_TextNull() {
                this[this.tableTransmittance.Transmittance_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWindowType_IdNull() {
                return this.IsNull(this.tableTransmittance.WindowType_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWindowType_IdNull() {
                this[this.tableTransmittance.WindowType_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ScheduleRow : global::System.Data.DataRow {
            
            private ScheduleDataTable tableSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSchedule = ((ScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSchedule.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableSchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableSchedule.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Schedule_Id {
                get {
                    return ((int)(this[this.tableSchedule.Schedule_IdColumn]));
                }
                set {
                    this[this.tableSchedule.Schedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableSchedule.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Schedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Schedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableSchedule.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableSchedule.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableSchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableSchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableSchedule.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableSchedule.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableSchedule.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableSchedule.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRow[] GetYearScheduleRows() {
                if ((this.Table.ChildRelations["Schedule_YearSchedule"] == null)) {
                    return new YearScheduleRow[0];
                }
                else {
                    return ((YearScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["Schedule_YearSchedule"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class YearScheduleRow : global::System.Data.DataRow {
            
            private YearScheduleDataTable tableYearSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal YearScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableYearSchedule = ((YearScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BeginDate {
                get {
                    try {
                        return ((string)(this[this.tableYearSchedule.BeginDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BeginDate\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.BeginDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EndDate {
                get {
                    try {
                        return ((string)(this[this.tableYearSchedule.EndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDate\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.EndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableYearSchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int YearSchedule_Id {
                get {
                    return ((int)(this[this.tableYearSchedule.YearSchedule_IdColumn]));
                }
                set {
                    this[this.tableYearSchedule.YearSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Schedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableYearSchedule.Schedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Schedule_Id\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.Schedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow ScheduleRow {
                get {
                    return ((ScheduleRow)(this.GetParentRow(this.Table.ParentRelations["Schedule_YearSchedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Schedule_YearSchedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeginDateNull() {
                return this.IsNull(this.tableYearSchedule.BeginDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeginDateNull() {
                this[this.tableYearSchedule.BeginDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateNull() {
                return this.IsNull(this.tableYearSchedule.EndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateNull() {
                this[this.tableYearSchedule.EndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableYearSchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableYearSchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSchedule_IdNull() {
                return this.IsNull(this.tableYearSchedule.Schedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSchedule_IdNull() {
                this[this.tableYearSchedule.Schedule_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleIdRow[] GetWeekScheduleIdRows() {
                if ((this.Table.ChildRelations["YearSchedule_WeekScheduleId"] == null)) {
                    return new WeekScheduleIdRow[0];
                }
                else {
                    return ((WeekScheduleIdRow[])(base.GetChildRows(this.Table.ChildRelations["YearSchedule_WeekScheduleId"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WeekScheduleIdRow : global::System.Data.DataRow {
            
            private WeekScheduleIdDataTable tableWeekScheduleId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WeekScheduleIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWeekScheduleId = ((WeekScheduleIdDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string weekScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableWeekScheduleId.weekScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'weekScheduleIdRef\' in table \'WeekScheduleId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekScheduleId.weekScheduleIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int YearSchedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableWeekScheduleId.YearSchedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YearSchedule_Id\' in table \'WeekScheduleId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekScheduleId.YearSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRow YearScheduleRow {
                get {
                    return ((YearScheduleRow)(this.GetParentRow(this.Table.ParentRelations["YearSchedule_WeekScheduleId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["YearSchedule_WeekScheduleId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsweekScheduleIdRefNull() {
                return this.IsNull(this.tableWeekScheduleId.weekScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetweekScheduleIdRefNull() {
                this[this.tableWeekScheduleId.weekScheduleIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYearSchedule_IdNull() {
                return this.IsNull(this.tableWeekScheduleId.YearSchedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYearSchedule_IdNull() {
                this[this.tableWeekScheduleId.YearSchedule_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WeekScheduleRow : global::System.Data.DataRow {
            
            private WeekScheduleDataTable tableWeekSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WeekScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWeekSchedule = ((WeekScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableWeekSchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'WeekSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekSchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableWeekSchedule.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'WeekSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekSchedule.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WeekSchedule_Id {
                get {
                    return ((int)(this[this.tableWeekSchedule.WeekSchedule_IdColumn]));
                }
                set {
                    this[this.tableWeekSchedule.WeekSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableWeekSchedule.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'WeekSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekSchedule.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_WeekSchedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_WeekSchedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableWeekSchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableWeekSchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableWeekSchedule.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableWeekSchedule.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableWeekSchedule.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableWeekSchedule.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayRow[] GetDayRows() {
                if ((this.Table.ChildRelations["WeekSchedule_Day"] == null)) {
                    return new DayRow[0];
                }
                else {
                    return ((DayRow[])(base.GetChildRows(this.Table.ChildRelations["WeekSchedule_Day"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DayRow : global::System.Data.DataRow {
            
            private DayDataTable tableDay;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDay = ((DayDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string dayType {
                get {
                    try {
                        return ((string)(this[this.tableDay.dayTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dayType\' in table \'Day\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDay.dayTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string dayScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableDay.dayScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dayScheduleIdRef\' in table \'Day\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDay.dayScheduleIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WeekSchedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableDay.WeekSchedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WeekSchedule_Id\' in table \'Day\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDay.WeekSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleRow WeekScheduleRow {
                get {
                    return ((WeekScheduleRow)(this.GetParentRow(this.Table.ParentRelations["WeekSchedule_Day"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WeekSchedule_Day"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdayTypeNull() {
                return this.IsNull(this.tableDay.dayTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdayTypeNull() {
                this[this.tableDay.dayTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdayScheduleIdRefNull() {
                return this.IsNull(this.tableDay.dayScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdayScheduleIdRefNull() {
                this[this.tableDay.dayScheduleIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWeekSchedule_IdNull() {
                return this.IsNull(this.tableDay.WeekSchedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWeekSchedule_IdNull() {
                this[this.tableDay.WeekSchedule_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DayScheduleRow : global::System.Data.DataRow {
            
            private DayScheduleDataTable tableDaySchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DayScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDaySchedule = ((DayScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableDaySchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'DaySchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDaySchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableDaySchedule.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'DaySchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDaySchedule.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaySchedule_Id {
                get {
                    return ((int)(this[this.tableDaySchedule.DaySchedule_IdColumn]));
                }
                set {
                    this[this.tableDaySchedule.DaySchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableDaySchedule.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'DaySchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDaySchedule.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_DaySchedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_DaySchedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableDaySchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableDaySchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableDaySchedule.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableDaySchedule.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableDaySchedule.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableDaySchedule.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleValueRow[] GetScheduleValueRows() {
                if ((this.Table.ChildRelations["DaySchedule_ScheduleValue"] == null)) {
                    return new ScheduleValueRow[0];
                }
                else {
                    return ((ScheduleValueRow[])(base.GetChildRows(this.Table.ChildRelations["DaySchedule_ScheduleValue"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleValueRow : global::System.Data.DataRow {
            
            private ScheduleValueDataTable tableScheduleValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleValueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleValue = ((ScheduleValueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScheduleValue_Text {
                get {
                    try {
                        return ((string)(this[this.tableScheduleValue.ScheduleValue_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScheduleValue_Text\' in table \'ScheduleValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleValue.ScheduleValue_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaySchedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableScheduleValue.DaySchedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DaySchedule_Id\' in table \'ScheduleValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleValue.DaySchedule_IdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
