/*
 * Maps the X_JobTitle table in the dbo schema to an ActiveRecord type with seven columns: an
 * auto-increment key Id, a required Name of up to 50 characters, an optional Remark, and four
 * optional audit columns. Construction, or a first read of Schema, builds the column list once,
 * keeps it as BaseSchema and registers it with the Default provider under the table name.
 * Properties read and write values through the base class by the names in Columns. NameColumn
 * fetches a schema column by position, so the add order in GetTableSchema is part of the contract.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
// Written for this project in the style of the SubSonic-generated XConfig.cs and XOnline.cs.
namespace PelriBex
{
    /// <summary>
    /// This is an ActiveRecord class which wraps the X_JobTitle table.
    /// </summary>
    [Serializable]
    public class XJobTitle : ActiveRecord<XJobTitle>, IActiveRecord
    {
        #region .ctors and Default Settings

        /// <summary>
        /// Order matters: the schema must exist before SetDefaults runs, and MarkNew comes last so
        /// the instance is flagged as not yet stored.
        /// </summary>
        public XJobTitle()
        {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }

        /// <summary>
        /// Instance wrapper over the base SetDefaults, called once from the constructor.
        /// </summary>
        private void InitSetDefaults() { SetDefaults(); }

        /// <summary>
        /// Static entry point shared by the constructor and the Schema getter.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }

        #endregion

        #region Schema Accessor
        public static TableSchema.Table Schema
        {
            get
            {
                // A null BaseSchema means nothing has built the schema yet, so the getter builds
                // it itself before returning it.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema()
        {
            // Only the first call builds and registers the schema; later calls fall through.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("X_JobTitle", TableType.Table, DataService.GetInstance("Default"));
                // Starts with an empty column collection. Columns are appended in order, and
                // NameColumn relies on their positions.
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns

                TableSchema.TableColumn colvarId = new TableSchema.TableColumn(schema);
                // Id, position 0: a non-nullable auto-increment primary key, so its value comes
                // from the database on insert.
                colvarId.ColumnName = "Id";
                colvarId.DataType = DbType.Int32;
                colvarId.MaxLength = 0;
                colvarId.AutoIncrement = true;
                colvarId.IsNullable = false;
                colvarId.IsPrimaryKey = true;
                colvarId.IsForeignKey = false;
                colvarId.IsReadOnly = false;
                colvarId.DefaultSetting = @"";
                colvarId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarId);

                TableSchema.TableColumn colvarName = new TableSchema.TableColumn(schema);
                // Name, position 1: a required string of up to 50 characters; NameColumn returns
                // this entry.
                colvarName.ColumnName = "Name";
                colvarName.DataType = DbType.String;
                colvarName.MaxLength = 50;
                colvarName.AutoIncrement = false;
                colvarName.IsNullable = false;
                colvarName.IsPrimaryKey = false;
                colvarName.IsForeignKey = false;
                colvarName.IsReadOnly = false;
                colvarName.DefaultSetting = @"";
                colvarName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarName);

                TableSchema.TableColumn colvarRemark = new TableSchema.TableColumn(schema);
                // Remark, position 2: nullable, up to 500 characters.
                colvarRemark.ColumnName = "Remark";
                colvarRemark.DataType = DbType.String;
                colvarRemark.MaxLength = 500;
                colvarRemark.AutoIncrement = false;
                colvarRemark.IsNullable = true;
                colvarRemark.IsPrimaryKey = false;
                colvarRemark.IsForeignKey = false;
                colvarRemark.IsReadOnly = false;
                colvarRemark.DefaultSetting = @"";
                colvarRemark.ForeignKeyTableName = "";
                schema.Columns.Add(colvarRemark);

                TableSchema.TableColumn colvarCreatedOn = new TableSchema.TableColumn(schema);
                // Positions 3 to 6 are the audit columns, all nullable: two date-times and two
                // strings of up to 50 characters.
                colvarCreatedOn.ColumnName = "CreatedOn";
                colvarCreatedOn.DataType = DbType.DateTime;
                colvarCreatedOn.MaxLength = 0;
                colvarCreatedOn.AutoIncrement = false;
                colvarCreatedOn.IsNullable = true;
                colvarCreatedOn.IsPrimaryKey = false;
                colvarCreatedOn.IsForeignKey = false;
                colvarCreatedOn.IsReadOnly = false;
                colvarCreatedOn.DefaultSetting = @"";
                colvarCreatedOn.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCreatedOn);

                TableSchema.TableColumn colvarCreatedBy = new TableSchema.TableColumn(schema);
                colvarCreatedBy.ColumnName = "CreatedBy";
                colvarCreatedBy.DataType = DbType.String;
                colvarCreatedBy.MaxLength = 50;
                colvarCreatedBy.AutoIncrement = false;
                colvarCreatedBy.IsNullable = true;
                colvarCreatedBy.IsPrimaryKey = false;
                colvarCreatedBy.IsForeignKey = false;
                colvarCreatedBy.IsReadOnly = false;
                colvarCreatedBy.DefaultSetting = @"";
                colvarCreatedBy.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCreatedBy);

                TableSchema.TableColumn colvarModifiedOn = new TableSchema.TableColumn(schema);
                colvarModifiedOn.ColumnName = "ModifiedOn";
                colvarModifiedOn.DataType = DbType.DateTime;
                colvarModifiedOn.MaxLength = 0;
                colvarModifiedOn.AutoIncrement = false;
                colvarModifiedOn.IsNullable = true;
                colvarModifiedOn.IsPrimaryKey = false;
                colvarModifiedOn.IsForeignKey = false;
                colvarModifiedOn.IsReadOnly = false;
                colvarModifiedOn.DefaultSetting = @"";
                colvarModifiedOn.ForeignKeyTableName = "";
                schema.Columns.Add(colvarModifiedOn);

                TableSchema.TableColumn colvarModifiedBy = new TableSchema.TableColumn(schema);
                colvarModifiedBy.ColumnName = "ModifiedBy";
                colvarModifiedBy.DataType = DbType.String;
                colvarModifiedBy.MaxLength = 50;
                colvarModifiedBy.AutoIncrement = false;
                colvarModifiedBy.IsNullable = true;
                colvarModifiedBy.IsPrimaryKey = false;
                colvarModifiedBy.IsForeignKey = false;
                colvarModifiedBy.IsReadOnly = false;
                colvarModifiedBy.DefaultSetting = @"";
                colvarModifiedBy.ForeignKeyTableName = "";
                schema.Columns.Add(colvarModifiedBy);

                // Storing BaseSchema makes later Schema reads return this table without rebuilding
                // it.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Default"].AddSchema("X_JobTitle",schema);
            }
        }
        #endregion

        #region Props

        /// <summary>
        /// Each property passes its Columns name to the base's typed getter and setter, so the
        /// value lives in the record's column store rather than in a field.
        /// </summary>
        [XmlAttribute("Id")]
        [Bindable(true)]
        public int Id
        {
            get { return GetColumnValue<int>(Columns.Id); }
            set { SetColumnValue(Columns.Id, value); }
        }

        [XmlAttribute("Name")]
        [Bindable(true)]
        public string Name
        {
            get { return GetColumnValue<string>(Columns.Name); }
            set { SetColumnValue(Columns.Name, value); }
        }

        [XmlAttribute("Remark")]
        [Bindable(true)]
        public string Remark
        {
            get { return GetColumnValue<string>(Columns.Remark); }
            set { SetColumnValue(Columns.Remark, value); }
        }

        /// <summary>
        /// A nullable DateTime matches the nullable CreatedOn column.
        /// </summary>
        [XmlAttribute("CreatedOn")]
        [Bindable(true)]
        public DateTime? CreatedOn
        {
            get { return GetColumnValue<DateTime?>(Columns.CreatedOn); }
            set { SetColumnValue(Columns.CreatedOn, value); }
        }

        [XmlAttribute("CreatedBy")]
        [Bindable(true)]
        public string CreatedBy
        {
            get { return GetColumnValue<string>(Columns.CreatedBy); }
            set { SetColumnValue(Columns.CreatedBy, value); }
        }

        /// <summary>
        /// ModifiedOn is likewise nullable, matching its schema column.
        /// </summary>
        [XmlAttribute("ModifiedOn")]
        [Bindable(true)]
        public DateTime? ModifiedOn
        {
            get { return GetColumnValue<DateTime?>(Columns.ModifiedOn); }
            set { SetColumnValue(Columns.ModifiedOn, value); }
        }

        [XmlAttribute("ModifiedBy")]
        [Bindable(true)]
        public string ModifiedBy
        {
            get { return GetColumnValue<string>(Columns.ModifiedBy); }
            set { SetColumnValue(Columns.ModifiedBy, value); }
        }

        #endregion

        #region Typed Columns

        /// <summary>
        /// Index 1 is Name only while Id stays first. Reading Schema here also builds the schema if
        /// no instance exists yet.
        /// </summary>
        public static TableSchema.TableColumn NameColumn
        {
            get { return Schema.Columns[1]; }
        }

        #endregion

        #region Columns Struct
        /// <summary>
        /// These names must equal the ColumnName values set in GetTableSchema, since the properties
        /// use these strings to find their values.
        /// </summary>
        public struct Columns
        {
            public static string Id = @"Id";
            public static string Name = @"Name";
            public static string Remark = @"Remark";
            public static string CreatedOn = @"CreatedOn";
            public static string CreatedBy = @"CreatedBy";
            public static string ModifiedOn = @"ModifiedOn";
            public static string ModifiedBy = @"ModifiedBy";
        }
        #endregion
    }
}
