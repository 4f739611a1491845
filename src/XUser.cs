/*
 * Maps the X_User table onto an active-record object with seventeen columns. These are an
 * auto-incrementing Id, a required Name, a Password, a required Enabled flag, gender, real name,
 * e-mail, three phone columns, a Remark, two optional integer columns RoleId and DeptId, and four
 * optional audit columns. GetTableSchema builds the schema once, keeps it in BaseSchema and
 * registers it with the "Default" provider as X_User. The constructor and the Schema property
 * reach it through SetSQLProps. Each property goes through GetColumnValue and SetColumnValue keyed
 * by a Columns string, and NameColumn depends on Name being the second column added.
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
    /// This is an ActiveRecord class which wraps the X_User table.
    /// </summary>
    [Serializable]
    public class XUser : ActiveRecord<XUser>, IActiveRecord
    {
        #region .ctors and Default Settings

        /// <summary>
        /// Order matters here. The schema is set up by SetSQLProps before SetDefaults runs on this
        /// instance, and MarkNew last flags the record as new rather than one read from X_User.
        /// </summary>
        public XUser()
        {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }

        /// <summary>
        /// Instance wrapper so the constructor can apply the inherited SetDefaults after the schema
        /// is in place.
        /// </summary>
        private void InitSetDefaults() { SetDefaults(); }

        /// <summary>
        /// Shared by the constructor and the Schema getter. Repeat calls cost little because
        /// GetTableSchema returns at once once IsSchemaInitialized is true.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }

        #endregion

        #region Schema Accessor
        /// <summary>
        /// Builds the schema on first use when BaseSchema is still null and returns the stored
        /// table afterwards. This lets the static NameColumn work without constructing an XUser.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        /// <summary>
        /// Describes X_User in schema dbo on the "Default" data service. The IsSchemaInitialized
        /// guard keeps it from building a second table description. Columns are added in the order
        /// listed, and that order is what positional access such as Schema.Columns[1] in NameColumn
        /// relies on.
        /// </summary>
        private static void GetTableSchema()
        {
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("X_User", TableType.Table, DataService.GetInstance("Default"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns

                TableSchema.TableColumn colvarId = new TableSchema.TableColumn(schema);
                // Id is the non-nullable Int32 primary key with AutoIncrement set, so the table
                // supplies its value. The matching property is a plain int.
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

                // Name may not be null and holds at most 50 characters. As the second column added
                // it has index 1, the column NameColumn returns.
                TableSchema.TableColumn colvarName = new TableSchema.TableColumn(schema);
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

                // Password is a nullable string limited to 50 characters. The Password property
                // passes values straight to SetColumnValue, with nothing in this class changing
                // them on the way.
                TableSchema.TableColumn colvarPassword = new TableSchema.TableColumn(schema);
                colvarPassword.ColumnName = "Password";
                colvarPassword.DataType = DbType.String;
                colvarPassword.MaxLength = 50;
                colvarPassword.AutoIncrement = false;
                colvarPassword.IsNullable = true;
                colvarPassword.IsPrimaryKey = false;
                colvarPassword.IsForeignKey = false;
                colvarPassword.IsReadOnly = false;
                colvarPassword.DefaultSetting = @"";
                colvarPassword.ForeignKeyTableName = "";
                schema.Columns.Add(colvarPassword);

                // Enabled is a Boolean that may not be null, which is why its property is a plain
                // bool rather than bool?. MaxLength is 0, as for every non-text column here.
                TableSchema.TableColumn colvarEnabled = new TableSchema.TableColumn(schema);
                colvarEnabled.ColumnName = "Enabled";
                colvarEnabled.DataType = DbType.Boolean;
                colvarEnabled.MaxLength = 0;
                colvarEnabled.AutoIncrement = false;
                colvarEnabled.IsNullable = false;
                colvarEnabled.IsPrimaryKey = false;
                colvarEnabled.IsForeignKey = false;
                colvarEnabled.IsReadOnly = false;
                colvarEnabled.DefaultSetting = @"";
                colvarEnabled.ForeignKeyTableName = "";
                schema.Columns.Add(colvarEnabled);

                // Gender is the shortest text column, nullable and limited to 10 characters.
                TableSchema.TableColumn colvarGender = new TableSchema.TableColumn(schema);
                colvarGender.ColumnName = "Gender";
                colvarGender.DataType = DbType.String;
                colvarGender.MaxLength = 10;
                colvarGender.AutoIncrement = false;
                colvarGender.IsNullable = true;
                colvarGender.IsPrimaryKey = false;
                colvarGender.IsForeignKey = false;
                colvarGender.IsReadOnly = false;
                colvarGender.DefaultSetting = @"";
                colvarGender.ForeignKeyTableName = "";
                schema.Columns.Add(colvarGender);

                // RealName is an optional string of up to 50 characters, separate from the
                // required Name column.
                TableSchema.TableColumn colvarRealName = new TableSchema.TableColumn(schema);
                colvarRealName.ColumnName = "RealName";
                colvarRealName.DataType = DbType.String;
                colvarRealName.MaxLength = 50;
                colvarRealName.AutoIncrement = false;
                colvarRealName.IsNullable = true;
                colvarRealName.IsPrimaryKey = false;
                colvarRealName.IsForeignKey = false;
                colvarRealName.IsReadOnly = false;
                colvarRealName.DefaultSetting = @"";
                colvarRealName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarRealName);

                // Email is nullable and allows up to 100 characters, more than any other column
                // here except Remark.
                TableSchema.TableColumn colvarEmail = new TableSchema.TableColumn(schema);
                colvarEmail.ColumnName = "Email";
                colvarEmail.DataType = DbType.String;
                colvarEmail.MaxLength = 100;
                colvarEmail.AutoIncrement = false;
                colvarEmail.IsNullable = true;
                colvarEmail.IsPrimaryKey = false;
                colvarEmail.IsForeignKey = false;
                colvarEmail.IsReadOnly = false;
                colvarEmail.DefaultSetting = @"";
                colvarEmail.ForeignKeyTableName = "";
                schema.Columns.Add(colvarEmail);

                // CellPhone, OfficePhone and HomePhone share one shape: nullable strings of up to
                // 50 characters. Phone values are therefore stored as text, not numbers.
                TableSchema.TableColumn colvarCellPhone = new TableSchema.TableColumn(schema);
                colvarCellPhone.ColumnName = "CellPhone";
                colvarCellPhone.DataType = DbType.String;
                colvarCellPhone.MaxLength = 50;
                colvarCellPhone.AutoIncrement = false;
                colvarCellPhone.IsNullable = true;
                colvarCellPhone.IsPrimaryKey = false;
                colvarCellPhone.IsForeignKey = false;
                colvarCellPhone.IsReadOnly = false;
                colvarCellPhone.DefaultSetting = @"";
                colvarCellPhone.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCellPhone);

                TableSchema.TableColumn colvarOfficePhone = new TableSchema.TableColumn(schema);
                colvarOfficePhone.ColumnName = "OfficePhone";
                colvarOfficePhone.DataType = DbType.String;
                colvarOfficePhone.MaxLength = 50;
                colvarOfficePhone.AutoIncrement = false;
                colvarOfficePhone.IsNullable = true;
                colvarOfficePhone.IsPrimaryKey = false;
                colvarOfficePhone.IsForeignKey = false;
                colvarOfficePhone.IsReadOnly = false;
                colvarOfficePhone.DefaultSetting = @"";
                colvarOfficePhone.ForeignKeyTableName = "";
                schema.Columns.Add(colvarOfficePhone);

                TableSchema.TableColumn colvarHomePhone = new TableSchema.TableColumn(schema);
                colvarHomePhone.ColumnName = "HomePhone";
                colvarHomePhone.DataType = DbType.String;
                colvarHomePhone.MaxLength = 50;
                colvarHomePhone.AutoIncrement = false;
                colvarHomePhone.IsNullable = true;
                colvarHomePhone.IsPrimaryKey = false;
                colvarHomePhone.IsForeignKey = false;
                colvarHomePhone.IsReadOnly = false;
                colvarHomePhone.DefaultSetting = @"";
                colvarHomePhone.ForeignKeyTableName = "";
                schema.Columns.Add(colvarHomePhone);

                // Remark is optional and allows up to 500 characters, the longest text column in
                // X_User.
                TableSchema.TableColumn colvarRemark = new TableSchema.TableColumn(schema);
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

                // RoleId is a nullable Int32, exposed as int? so a row can leave it unset.
                // IsForeignKey is false, so this schema declares no link from it to another table.
                TableSchema.TableColumn colvarRoleId = new TableSchema.TableColumn(schema);
                colvarRoleId.ColumnName = "RoleId";
                colvarRoleId.DataType = DbType.Int32;
                colvarRoleId.MaxLength = 0;
                colvarRoleId.AutoIncrement = false;
                colvarRoleId.IsNullable = true;
                colvarRoleId.IsPrimaryKey = false;
                colvarRoleId.IsForeignKey = false;
                colvarRoleId.IsReadOnly = false;
                colvarRoleId.DefaultSetting = @"";
                colvarRoleId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarRoleId);

                // DeptId has the same shape as RoleId: a nullable Int32 with an int? property and
                // no foreign key declared in the schema.
                TableSchema.TableColumn colvarDeptId = new TableSchema.TableColumn(schema);
                colvarDeptId.ColumnName = "DeptId";
                colvarDeptId.DataType = DbType.Int32;
                colvarDeptId.MaxLength = 0;
                colvarDeptId.AutoIncrement = false;
                colvarDeptId.IsNullable = true;
                colvarDeptId.IsPrimaryKey = false;
                colvarDeptId.IsForeignKey = false;
                colvarDeptId.IsReadOnly = false;
                colvarDeptId.DefaultSetting = @"";
                colvarDeptId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDeptId);

                // Four nullable audit columns follow: two DateTime values mapped to DateTime?
                // properties and two strings of at most 50 characters. This class assigns none of
                // them itself.
                TableSchema.TableColumn colvarCreatedOn = new TableSchema.TableColumn(schema);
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

                // Set only after all seventeen columns are added, so BaseSchema never refers to a
                // partly described table.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Default"].AddSchema("X_User",schema);
            }
        }
        #endregion

        #region Props

        /// <summary>
        /// Every property stores its value in the record's column store under the Columns name
        /// rather than in a field. XmlAttribute serializes each value as an attribute named after
        /// its column, and Bindable(true) marks it for data binding.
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

        /// <summary>
        /// No hashing or other processing happens here; the value read is whatever was last set or
        /// loaded.
        /// </summary>
        [XmlAttribute("Password")]
        [Bindable(true)]
        public string Password
        {
            get { return GetColumnValue<string>(Columns.Password); }
            set { SetColumnValue(Columns.Password, value); }
        }

        /// <summary>
        /// GetColumnValue&lt;bool&gt; matches the non-nullable Enabled column, so this property has
        /// no null state.
        /// </summary>
        [XmlAttribute("Enabled")]
        [Bindable(true)]
        public bool Enabled
        {
            get { return GetColumnValue<bool>(Columns.Enabled); }
            set { SetColumnValue(Columns.Enabled, value); }
        }

        [XmlAttribute("Gender")]
        [Bindable(true)]
        public string Gender
        {
            get { return GetColumnValue<string>(Columns.Gender); }
            set { SetColumnValue(Columns.Gender, value); }
        }

        [XmlAttribute("RealName")]
        [Bindable(true)]
        public string RealName
        {
            get { return GetColumnValue<string>(Columns.RealName); }
            set { SetColumnValue(Columns.RealName, value); }
        }

        [XmlAttribute("Email")]
        [Bindable(true)]
        public string Email
        {
            get { return GetColumnValue<string>(Columns.Email); }
            set { SetColumnValue(Columns.Email, value); }
        }

        [XmlAttribute("CellPhone")]
        [Bindable(true)]
        public string CellPhone
        {
            get { return GetColumnValue<string>(Columns.CellPhone); }
            set { SetColumnValue(Columns.CellPhone, value); }
        }

        [XmlAttribute("OfficePhone")]
        [Bindable(true)]
        public string OfficePhone
        {
            get { return GetColumnValue<string>(Columns.OfficePhone); }
            set { SetColumnValue(Columns.OfficePhone, value); }
        }

        [XmlAttribute("HomePhone")]
        [Bindable(true)]
        public string HomePhone
        {
            get { return GetColumnValue<string>(Columns.HomePhone); }
            set { SetColumnValue(Columns.HomePhone, value); }
        }

        [XmlAttribute("Remark")]
        [Bindable(true)]
        public string Remark
        {
            get { return GetColumnValue<string>(Columns.Remark); }
            set { SetColumnValue(Columns.Remark, value); }
        }

        /// <summary>
        /// int? mirrors the nullable RoleId column, so a null in the table can come back as null
        /// instead of a number.
        /// </summary>
        [XmlAttribute("RoleId")]
        [Bindable(true)]
        public int? RoleId
        {
            get { return GetColumnValue<int?>(Columns.RoleId); }
            set { SetColumnValue(Columns.RoleId, value); }
        }

        [XmlAttribute("DeptId")]
        [Bindable(true)]
        public int? DeptId
        {
            get { return GetColumnValue<int?>(Columns.DeptId); }
            set { SetColumnValue(Columns.DeptId, value); }
        }

        /// <summary>
        /// DateTime? mirrors the nullable CreatedOn column; ModifiedOn below uses the same mapping.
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
        /// Returns schema column 1 by position, which is Name only while Name stays the second
        /// column added in GetTableSchema.
        /// </summary>
        public static TableSchema.TableColumn NameColumn
        {
            get { return Schema.Columns[1]; }
        }

        #endregion

        #region Columns Struct
        /// <summary>
        /// Keys passed to GetColumnValue and SetColumnValue. Each string must equal the ColumnName
        /// given in GetTableSchema, or the matching property addresses a name the schema does not
        /// contain.
        /// </summary>
        public struct Columns
        {
            public static string Id = @"Id";
            public static string Name = @"Name";
            public static string Password = @"Password";
            public static string Enabled = @"Enabled";
            public static string Gender = @"Gender";
            public static string RealName = @"RealName";
            public static string Email = @"Email";
            public static string CellPhone = @"CellPhone";
            public static string OfficePhone = @"OfficePhone";
            public static string HomePhone = @"HomePhone";
            public static string Remark = @"Remark";
            public static string RoleId = @"RoleId";
            public static string DeptId = @"DeptId";
            public static string CreatedOn = @"CreatedOn";
            public static string CreatedBy = @"CreatedBy";
            public static string ModifiedOn = @"ModifiedOn";
            public static string ModifiedBy = @"ModifiedBy";
        }
        #endregion
    }
}
