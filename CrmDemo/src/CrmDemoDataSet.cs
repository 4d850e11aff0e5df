namespace CrmDemo {
    using JallaRel.SqlDirect;

    [System.Serializable()]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProvider("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRoot("CrmDemoDataSet")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.DataSet")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.14.0")]
    public partial class CrmDemoDataSet : SqlDataSet {
        [System.Diagnostics.DebuggerNonUserCode()]
        public CrmDemoDataSet() {
            base.Tables.Add(new CompanyDataTable());
            base.Tables.Add(new PersonContactDataTable());
            base.Tables.Add(new ProductsDataTable());
            base.Tables.Add(new OrdersDataTable());
        }

        #region OrdersDataTable
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Serializable()]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.14.0")]
        public partial class OrdersDataTable : SqlDataTable, System.Collections.IEnumerable {
            private System.Data.DataColumn columnOrderID;
            private System.Data.DataColumn columnCompanyID;
            private System.Data.DataColumn columnContactID;
            private System.Data.DataColumn columnOrderDate;
            private System.Data.DataColumn columnFreight;
            private System.Data.DataColumn columnShipDate;
            private System.Data.DataColumn columnShipCompanyID;
            private System.Data.DataColumn columnDiscount;

            [System.Diagnostics.DebuggerNonUserCode()]
            public OrdersDataTable() {
                this.TableName = "Orders";
                this.InitClass();
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            ///Initializes the table.
            ///</summary>
            [System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnOrderID = new System.Data.DataColumn("OrderID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderID);
                this.columnCompanyID = new System.Data.DataColumn("CompanyID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyID);
                this.columnContactID = new System.Data.DataColumn("ContactID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactID);
                this.columnOrderDate = new System.Data.DataColumn("OrderDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDate);
                this.columnFreight = new System.Data.DataColumn("Freight", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreight);
                this.columnShipDate = new System.Data.DataColumn("ShipDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipDate);
                this.columnShipCompanyID = new System.Data.DataColumn("ShipCompanyID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipCompanyID);
                this.columnDiscount = new System.Data.DataColumn("Discount", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnOrderID}, true));
                this.columnOrderID.AllowDBNull = false;
                this.columnOrderID.Unique = true;

                SelectCommand = new SqlCommand("SELECT * FROM Orders", Connection);
                SelectCommand.CommandType = System.Data.CommandType.Text;
                InsertCommand = new SqlCommand("INSERT INTO [Orders] ([OrderID], [CompanyID], [ContactID], [OrderDate], [Freig" + 
                        "ht], [ShipDate], [ShipCompanyID], [Discount]) VALUES (@p1, @p2, @p3, @p4, @p5, @" + 
                        "p6, @p7, @p8)", Connection);
                InsertCommand.CommandType = System.Data.CommandType.Text;

                SqlParameter param;
                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p1";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p2";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p3";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p4";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p5";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p6";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p7";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@p8";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                InsertCommand.Parameters.Add( param );

                UpdateCommand = new SqlCommand("UPDATE [Orders] SET [OrderID] = @OrderID, [CompanyID] = @CompanyID, [ContactID]" + 
                        " = @ContactID, [OrderDate] = @OrderDate, [Freight] = @Freight, [ShipDate] = @S" + 
                        "hipDate, [ShipCompanyID] = @ShipCompanyID, [Discount] = @Discount WHERE (([Orde" + 
                        "rID] = @Original_OrderID) AND ((@IsNull_CompanyID = 1 AND [CompanyID] IS NULL) " + 
                        "OR ([CompanyID] = @Original_CompanyID)) AND ((@IsNull_ContactID = 1 AND [Contac" + 
                        "tID] IS NULL) OR ([ContactID] = @Original_ContactID)) AND ([OrderDate] = @Origi" + 
                        "nal_OrderDate) AND ((@IsNull_Freight = 1 AND [Freight] IS NULL) OR ([Freight] = " + 
                        "@Original_Freight)) AND ((@IsNull_ShipDate = 1 AND [ShipDate] IS NULL) OR ([Shi" + 
                        "pDate] = @Original_ShipDate)) AND ((@IsNull_ShipCompanyID = 1 AND [ShipCompanyI" + 
                        "D] IS NULL) OR ([ShipCompanyID] = @Original_ShipCompanyID)) AND ((@IsNull_Disco" + 
                        "unt = 1 AND [Discount] IS NULL) OR ([Discount] = @Original_Discount)))", Connection);
                UpdateCommand.CommandType = System.Data.CommandType.Text;

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                UpdateCommand.Parameters.Add( param );

                DeleteCommand = new SqlCommand("DELETE FROM [Orders] WHERE (([OrderID] = @Original_OrderID) AND ((@IsNull_Comp" + 
                        "anyID = 1 AND [CompanyID] IS NULL) OR ([CompanyID] = @Original_CompanyID)) AND " + 
                        "((@IsNull_ContactID = 1 AND [ContactID] IS NULL) OR ([ContactID] = @Original_Co" + 
                        "ntactID)) AND ([OrderDate] = @Original_OrderDate) AND ((@IsNull_Freight = 1 AND" + 
                        " [Freight] IS NULL) OR ([Freight] = @Original_Freight)) AND ((@IsNull_ShipDate " + 
                        "= 1 AND [ShipDate] IS NULL) OR ([ShipDate] = @Original_ShipDate)) AND ((@IsNull" + 
                        "_ShipCompanyID = 1 AND [ShipCompanyID] IS NULL) OR ([ShipCompanyID] = @Original" + 
                        "_ShipCompanyID)) AND ((@IsNull_Discount = 1 AND [Discount] IS NULL) OR ([Discoun" + 
                        "t] = @Original_Discount)))", Connection);
                DeleteCommand.CommandType = System.Data.CommandType.Text;

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.DateTime;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@IsNull_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                param = new SqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = true;
                param.ParameterName = "@Original_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                DeleteCommand.Parameters.Add( param );

                TableMapping.DataSetTable = "Orders";
                TableMapping.SourceTable = "SourceTable1";
                TableMapping.ColumnMappings.Add("OrderID", "OrderID");
                TableMapping.ColumnMappings.Add("CompanyID", "CompanyID");
                TableMapping.ColumnMappings.Add("ContactID", "ContactID");
                TableMapping.ColumnMappings.Add("OrderDate", "OrderDate");
                TableMapping.ColumnMappings.Add("Freight", "Freight");
                TableMapping.ColumnMappings.Add("ShipDate", "ShipDate");
                TableMapping.ColumnMappings.Add("ShipCompanyID", "ShipCompanyID");
                TableMapping.ColumnMappings.Add("Discount", "Discount");
                CachedUpdates = true;
                FetchAll = true;
                MaxRecords = 0;
                NonBlocking = false;
                QueryRecordCount = false;
                Quoted = false;
                ReturnProviderSpecificTypes = false;
                StartRecord = 0;
                UpdatingTable = "";
                FetchAll = true;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
