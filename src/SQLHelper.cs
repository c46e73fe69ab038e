/*
 * Distinct builds a table of unique value combinations for chosen columns. It sorts the rows on
 * those columns and keeps each row that differs from the one just before it. SQLProvider holds one
 * static connection and one provider factory that every factory method shares; both must be
 * assigned before any New method is called.
 */
using System.Data;
using System.Data.Common;
namespace WorkParamConfigTool
{
    class SQLHelper
    {
        // Select Distinct two or more columns in a DataTable, Typed DataSet or DataView 
        public static DataTable Distinct(DataTable Table, DataColumn[] Columns)
        {
            //Create a DataTable to Return
            DataTable returnTable = new DataTable("Distinct");

            //Add Columns to the Distinct Table
            string sortColumns = string.Empty;

            // One loop builds both the result columns and a comma-separated sort list. For columns
            // A and B it produces "A,B,", which is trimmed to "A,B" for Select.
            for (int i = 0; i < Columns.Length; i++)
            {

                returnTable.Columns.Add(Columns[i].ColumnName, Columns[i].DataType);
                sortColumns += Columns[i].ColumnName + ",";

            }

            //Get the selected Columns
            DataRow[] dr = Table.Select(string.Empty, sortColumns.Substring(0, sortColumns.Length - 1));

            //Create Temp Array to Check Duplicates
            object[] TempDistinctRow = null;
            object[] TempRow = null;

            // BeginLoadData suspends notifications, index upkeep and constraints while rows load;
            // EndLoadData restores them.
            returnTable.BeginLoadData();

            //Enum all the Distinct Row and Create New Row
            foreach (DataRow row in dr)
            {
                // TempRow holds the current row's values for the selected columns only. Rows are
                // loaded with acceptChanges set to true, so they end up Unchanged.
                TempRow = new object[Columns.Length];
                for (int i = 0; i < Columns.Length; i++)
                {
                    TempRow[i] = row[Columns[i].ColumnName];
                }

                //if the Array Is the Same So Skip
                if (!RowEqual(TempDistinctRow, TempRow))

                    //add the Row to the Distinct Table
                    returnTable.LoadDataRow(TempRow, true);

                //Keep Distict Row
                TempDistinctRow = new object[Columns.Length];
                // This row's values are kept for the next comparison. Because the rows are sorted,
                // equal combinations sit next to each other, so checking only the neighbour is
                // enough: the sorted values 1, 1, 2 load 1, skip 1, then load 2.
                for (int i = 0; i < Columns.Length; i++)
                {
                    TempDistinctRow[i] = row[Columns[i].ColumnName];
                }
            }

            //Finish Loading
            returnTable.EndLoadData();

            //Return
            return returnTable;
        }

        /// <summary>
        /// The string overload looks the column up by name and delegates through the single-column
        /// overload to the array version.
        /// </summary>
        public static DataTable Distinct(DataTable Table, string Column)
        {
            return Distinct(Table, Table.Columns[Column]);
        }

        public static DataTable Distinct(DataTable Table, DataColumn Column)
        {
            return Distinct(Table, new DataColumn[] { Column });
        }

        /// <summary>
        /// A null first argument means there is no previous row, so the first sorted row is always
        /// loaded. Values are compared element by element with Equals.
        /// </summary>
        static bool RowEqual(object[] Values, object[] OtherValues)
        {
            if (Values == null) return false;
            for (int i = 0; i < Values.Length; i++)
            {
                if (!Values[i].Equals(OtherValues[i]))
                    return false;
            }
            return true;
        }
    }

    class SQLProvider
    {
        /// <summary>
        /// Static state is shared by every caller in the process, so assigning a new connection or
        /// provider affects all later calls.
        /// </summary>
        static DbConnection sqlConn;
        public static DbConnection Connection { set { sqlConn = value; } }

        static DbProviderFactory provider;
        public static DbProviderFactory Provider { set { provider = value; } }


        public static DbCommand NewCommand(string sql)
        {
            // Each command is bound to the connection current at creation; assigning Connection
            // later does not change commands already made.
            DbCommand cmd = provider.CreateCommand();
            cmd.Connection = sqlConn;
            cmd.CommandText = sql;
            return cmd;
        }

        public static DbParameter NewParameter(string name, System.Data.DbType dbType)
        {
            var param = provider.CreateParameter();
            param.ParameterName = name;
            // SourceColumn is set to the parameter name, so when an adapter uses the parameter,
            // the data column must carry that same name.
            param.SourceColumn = name;
            param.DbType = dbType;
            return param;
        }

        public static DbParameter NewParameter(string name, object value)
        {
            var param = provider.CreateParameter();
            param.ParameterName = name;
            param.SourceColumn = name;
            param.Value = value;
            return param;
        }

        public static DbDataAdapter NewAdapter(string selectCommandText)
        {
            var adapter = provider.CreateDataAdapter();
            // The adapter's select command comes from NewCommand, so it uses the shared
            // connection.
            adapter.SelectCommand = NewCommand(selectCommandText);
            return adapter;
        }

        public static DbCommandBuilder NewCommandBuilder(DbDataAdapter adapter)
        {
            var builder = provider.CreateCommandBuilder();
            // A builder attached to the adapter derives insert, update and delete commands from
            // that adapter's select command.
            builder.DataAdapter = adapter;
            return builder;
        }

    }
}
