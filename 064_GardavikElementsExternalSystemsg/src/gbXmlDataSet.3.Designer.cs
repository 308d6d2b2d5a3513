namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        public partial class SpaceDataTable : global::System.Data.TypedTableBase<SpaceRow> {

            public event SpaceRowChangeEventHandler SpaceRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    bg = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bg, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    bg = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bg, value);
                }
            }
            
            public event SpaceRowChangeEventHandler SpaceRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    bh = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bh, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    bh = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bh, value);
                }
            }
            
            public event SpaceRowChangeEventHandler SpaceRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    bi = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bi, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    bi = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bi, value);
                }

            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddSpaceRow(SpaceRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SpaceRow AddSpaceRow(string Name, string id, decimal Area, decimal Volume, string CADObjectId, string spaceType, string zoneIdRef, string lightScheduleIdRef, string equipmentScheduleIdRef, string peopleScheduleIdRef, string conditionType, string buildingStoreyIdRef, BuildingRow parentBuildingRowByBuilding_Space) {
                SpaceRow rowSpaceRow = ((SpaceRow)(this.NewRow()));
                object[] columnValuesArray = new object[14];
                columnValuesArray[0] = Name;
                columnValuesArray[1] = id;
                columnValuesArray[2] = Area;
                columnValuesArray[3] = Volume;
                columnValuesArray[4] = CADObjectId;
                columnValuesArray[5] = spaceType;
                columnValuesArray[6] = zoneIdRef;
                columnValuesArray[7] = lightScheduleIdRef;
                columnValuesArray[8] = equipmentScheduleIdRef;
                columnValuesArray[9] = peopleScheduleIdRef;
                columnValuesArray[10] = conditionType;
                columnValuesArray[11] = buildingStoreyIdRef;
                if ((parentBuildingRowByBuilding_Space != null)) {
                    columnValuesArray[13] = parentBuildingRowByBuilding_Space[3];
                }
                rowSpaceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSpaceRow);
                return rowSpaceRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                SpaceDataTable cln = ((SpaceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SpaceDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columnArea = base.Columns["Area"];
                this.columnVolume = base.Columns["Volume"];
                this.columnCADObjectId = base.Columns["CADObjectId"];
                this.columnspaceType = base.Columns["spaceType"];
                this.columnzoneIdRef = base.Columns["zoneIdRef"];
                this.columnlightScheduleIdRef = base.Columns["lightScheduleIdRef"];
                this.columnequipmentScheduleIdRef = base.Columns["equipmentScheduleIdRef"];
                this.columnpeopleScheduleIdRef = base.Columns["peopleScheduleIdRef"];
                this.columnconditionType = base.Columns["conditionType"];
                this.columnbuildingStoreyIdRef = base.Columns["buildingStoreyIdRef"];
                this.columnSpace_Id = base.Columns["Space_Id"];
                this.columnBuilding_Id = base.Columns["Building_Id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnVolume = new global::System.Data.DataColumn("Volume", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVolume);
                this.columnCADObjectId = new global::System.Data.DataColumn("CADObjectId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADObjectId);
                this.columnspaceType = new global::System.Data.DataColumn("spaceType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnspaceType);
                this.columnzoneIdRef = new global::System.Data.DataColumn("zoneIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnzoneIdRef);
                this.columnlightScheduleIdRef = new global::System.Data.DataColumn("lightScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlightScheduleIdRef);
                this.columnequipmentScheduleIdRef = new global::System.Data.DataColumn("equipmentScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnequipmentScheduleIdRef);
                this.columnpeopleScheduleIdRef = new global::System.Data.DataColumn("peopleScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnpeopleScheduleIdRef);
                this.columnconditionType = new global::System.Data.DataColumn("conditionType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnconditionType);
                this.columnbuildingStoreyIdRef = new global::System.Data.DataColumn("buildingStoreyIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnbuildingStoreyIdRef);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnBuilding_Id = new global::System.Data.DataColumn("Building_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuilding_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSpace_Id}, true));
                this.columnid.Namespace = "";
                this.columnspaceType.Namespace = "";
                this.columnzoneIdRef.Namespace = "";
                this.columnlightScheduleIdRef.Namespace = "";
                this.columnequipmentScheduleIdRef.Namespace = "";
                this.columnpeopleScheduleIdRef.Namespace = "";
                this.columnconditionType.Namespace = "";
                this.columnbuildingStoreyIdRef.Namespace = "";
                this.columnSpace_Id.AutoIncrement = true;
                this.columnSpace_Id.AllowDBNull = false;
                this.columnSpace_Id.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SpaceRow NewSpaceRow() {
                return ((SpaceRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SpaceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(SpaceRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.bg != null)) {
                    this.bg(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.bf != null)) {
                    this.bf(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.bi != null)) {
                    this.bi(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.bh != null)) {
                    this.bh(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveSpaceRow(SpaceRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                GbXmlDataSet ds = new GbXmlDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SpaceDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LightingDataTable : global::System.Data.TypedTableBase<LightingRow> {
            
            private global::System.Data.DataColumn columnCoefficientOfUtilization;
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnlightingSystemIdRef;
            
            private global::System.Data.DataColumn columnLighting_Id;
            
            private global::System.Data.DataColumn columnSpace_Id;
            
            private LightingRowChangeEventHandler lightingRowChangingHandler;
            
            private LightingRowChangeEventHandler lightingRowChangedHandler;
            
            private LightingRowChangeEventHandler lightingRowDeletingHandler;

            private LightingRowChangeEventHandler lightingRowDeletedHandler;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingDataTable() {
                this.TableName = "Lighting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal LightingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected LightingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CoefficientOfUtilizationColumn {
                get {
                    return this.columnCoefficientOfUtilization;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn lightingSystemIdRefColumn {
                get {
                    return this.columnlightingSystemIdRef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Lighting_IdColumn {
                get {
                    return this.columnLighting_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingRow this[int index] {
                get {
                    return ((LightingRow)(this.Rows[index]));
                }
            }

            public event LightingRowChangeEventHandler LightingRowChanging {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowChangingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowChangingHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowChangingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowChangingHandler, value);
                }
            }
            
            public event LightingRowChangeEventHandler LightingRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowChangedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowChangedHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowChangedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowChangedHandler, value);
                }
            }
            
            public event LightingRowChangeEventHandler LightingRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowDeletingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowDeletingHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowDeletingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowDeletingHandler, value);
                }
            }
            
            public event LightingRowChangeEventHandler LightingRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowDeletedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowDeletedHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowDeletedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowDeletedHandler, value);
                }

            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddLightingRow(LightingRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingRow AddLightingRow(string CoefficientOfUtilization, string id, string lightingSystemIdRef, SpaceRow parentSpaceRowBySpace_Lighting) {
                LightingRow rowLightingRow = ((LightingRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CoefficientOfUtilization,
                        id,
                        lightingSystemIdRef,
                        null,
                        null};
                if ((parentSpaceRowBySpace_Lighting != null)) {
                    columnValuesArray[4] = parentSpaceRowBySpace_Lighting[12];
                }
                rowLightingRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLightingRow);
                return rowLightingRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                LightingDataTable cln = ((LightingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LightingDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnCoefficientOfUtilization = base.Columns["CoefficientOfUtilization"];
                this.columnid = base.Columns["id"];
                this.columnlightingSystemIdRef = base.Columns["lightingSystemIdRef"];
                this.columnLighting_Id = base.Columns["Lighting_Id"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnCoefficientOfUtilization = new global::System.Data.DataColumn("CoefficientOfUtilization", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoefficientOfUtilization);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnlightingSystemIdRef = new global::System.Data.DataColumn("lightingSystemIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlightingSystemIdRef);
                this.columnLighting_Id = new global::System.Data.DataColumn("Lighting_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLighting_Id);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLighting_Id}, true));
                this.columnid.Namespace = "";
                this.columnlightingSystemIdRef.Namespace = "";
                this.columnLighting_Id.AutoIncrement = true;
                this.columnLighting_Id.AllowDBNull = false;
                this.columnLighting_Id.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingRow NewLightingRow() {
                return ((LightingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LightingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(LightingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.lightingRowChangedHandler != null)) {
                    this.lightingRowChangedHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.lightingRowChangingHandler != null)) {
                    this.lightingRowChangingHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.lightingRowDeletedHandler != null)) {
                    this.lightingRowDeletedHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.lightingRowDeletingHandler != null)) {
                    this.lightingRowDeletingHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveLightingRow(LightingRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
