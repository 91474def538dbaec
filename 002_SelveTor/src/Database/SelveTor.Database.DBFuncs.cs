/*
 * Wraps the local SQLite file bradeto.db in a "Bradeto" folder under the app's files directory.
 * Every query opens its own connection, runs one script and returns a DataTable, or null with the
 * error text in Message. The public getters for halls, products, settings and store handling all
 * go through Run_Script_With_Resualt. Run_Script_Without_Resualt runs statements that return
 * nothing, and CreateDB makes sure the file exists. Id arguments that look numeric are bound as
 * long values.
 */
using Android.Content;
using Android.Widget;
using SelveTor.Classes;
using Java.Sql;
using Mono.Data.Sqlite;
using System;
using System.Data;
using Debug = System.Diagnostics.Debug;

namespace SelveTor.Database
{
    public class DBFuncs
    {
        /// <summary>
        /// Creates the folder on first use, so the path is valid before the database file is
        /// created.
        /// </summary>
        private Java.IO.File Get_Bradeto_Directory()
        {
            
            Java.IO.File root = Android.App.Application.Context.FilesDir;
            Java.IO.File directory = new Java.IO.File(root, "Bradeto");

            if (!directory.Exists())
                directory.Mkdirs();

            return directory;
        }


        /// <summary>
        /// Returns an empty string on any exception, and CreateDB treats that as failure.
        /// </summary>
        private string Get_Database_Path()
        {
            try
            {
                Java.IO.File folder = Get_Bradeto_Directory();
                string file = System.IO.Path.Combine(folder.AbsolutePath, "bradeto.db");
                return file;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Every connection uses the same file and SQLite version 3 format.
        /// </summary>
        private string Get_ConnectionString()
        {
            return string.Format("Data Source={0};Version=3;", Get_Database_Path());
        }

        /// <summary>
        /// Turns numeric text into a long so the parameter is bound as an integer rather than text,
        /// for example "42" becomes 42L; "A1" stays a string.
        /// </summary>
        private object Get_Number_Value(string Value)
        {
            long number;
            return long.TryParse(Value, out number) ? (object)number : Value;
        }

        /// <summary>
        /// Creates only an empty file when none exists; no tables are made here. Message is changed
        /// only on failure.
        /// </summary>
        public bool CreateDB(ref string Message)
        {
            string databasePath = Get_Database_Path();

            if (string.IsNullOrEmpty(databasePath))
            {
                Message = "ایجاد بانک اطلاعاتی با خطا مواجه شد.\r\nمسیر ایجاد بانک تشخیص داده نشد.";
                return false;
            }
            else
            {
                try
                {
                    if (!System.IO.File.Exists(databasePath))
                        SqliteConnection.CreateFile(databasePath);

                    return true;
                }
                catch (System.Exception ex)
                {
                    Message = "ایجاد بانک اطلاعاتی با خطا مواجه شد.\r\n" + ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens a connection, runs one statement with the given parameters and closes it. On
        /// success Message is cleared and true is returned; on any exception Message holds the
        /// error text and false is returned.
        /// </summary>
        public bool Run_Script_Without_Resualt(string Script, ref string Message, params SqliteParameter[] Parameters)
        {
            string connectionString = Get_ConnectionString();
            try
            {
                using (SqliteConnection connection = new SqliteConnection(connectionString))
                {
                    connection.Open();

                    using (SqliteCommand dbcmd = connection.CreateCommand())
                    {
                        dbcmd.CommandText = Script;
                        dbcmd.CommandType = CommandType.Text;
                        dbcmd.Parameters.AddRange(Parameters);
                        dbcmd.ExecuteNonQuery();
                    }
                }
                Message = "";
                return true;

            }
            catch (System.Exception ex)
            {
                Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Public entry for scripts without parameters; it passes an empty parameter array.
        /// </summary>
        public DataTable Run_Script_With_Resualt(string Script, ref string Message)
        {
            return Run_Script_With_Resualt(Script, ref Message, new SqliteParameter[0]);
        }

        /// <summary>
        /// The connection is never opened here: the data adapter's Fill opens and closes it.
        /// Callers must handle both results: null after an error, and an empty table when nothing
        /// matched.
        /// </summary>
        private DataTable Run_Script_With_Resualt(string Script, ref string Message, params SqliteParameter[] Parameters)
        {
            string connectionString = Get_ConnectionString();
            try
            {
                using (SqliteConnection connection = new SqliteConnection(connectionString))
                {
                    using (SqliteCommand dbcmd = connection.CreateCommand())
                    {
                        dbcmd.CommandText = Script;
                        dbcmd.CommandType = CommandType.Text;

                        // Guards against a caller passing null explicitly for the params array.
                        if (Parameters != null)
                        {
                            foreach (SqliteParameter parameter in Parameters)
                                dbcmd.Parameters.Add(parameter);
                        }

                        SqliteDataAdapter dataAdapter = new SqliteDataAdapter(dbcmd);
                        DataTable dataTable = new DataTable();
                        dataAdapter.Fill(dataTable);

                        Message = "";
                        return dataTable;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Message = ex.Message;
                return null;
            }
        }

        public DataTable Get_HallList(ref string Message)
        {
            // One row per distinct hall id and name pair found in Tables.
            string script = "SELECT DISTINCT HallId, HallName FROM Tables";
            return Run_Script_With_Resualt(script, ref Message);
        }

        public DataTable Get_HallTableList(string HallId, ref string Message)
        {
            string script = "SELECT * FROM Tables WHERE HallId=@HallId";
            return Run_Script_With_Resualt(script, ref Message, new SqliteParameter("@HallId", Get_Number_Value(HallId)));
        }

        public DataTable Get_ProductGroups(ref string Message)
        {
            string script = "SELECT DISTINCT GroupID, GroupName, GroupIndex FROM Products ORDER BY GroupIndex";
            return Run_Script_With_Resualt(script, ref Message);
        }

        /// <summary>
        /// Searches by name only when GroupId is "0" and a name is given. Otherwise it filters by
        /// group, so GroupId "0" with an empty name looks for GroupID = 0.
        /// </summary>
        public DataTable Get_Products(string GroupId, string ProductName, ref string Message)
        {
            string script = "";
            SqliteParameter parameter;
            if (!string.IsNullOrEmpty(ProductName) && GroupId == "0")
            {

                script = "SELECT * FROM Products WHERE ProductName like @ProductName ORDER BY ItemPage, ItemIndex";
                // Wildcards on both sides give a substring match, so "tea" also finds "green tea".
                parameter = new SqliteParameter("@ProductName", "%" + ProductName + "%");
            }
            else
            {
                script = "SELECT * FROM Products WHERE GroupID=@GroupId ORDER BY ItemPage, ItemIndex";
                parameter = new SqliteParameter("@GroupId", Get_Number_Value(GroupId));
            }
            return Run_Script_With_Resualt(script, ref Message, parameter);
        }

        /// <summary>
        /// Substring match on ProductId, so "12" finds 12, 112 and 1203.
        /// </summary>
        public DataTable Get_Products_ByCode(string ProductId, ref string Message)
        {
            string script = "";
            if (!string.IsNullOrEmpty(ProductId))
            {
                script = "SELECT * FROM Products WHERE ProductId like @ProductId ORDER BY ItemPage, ItemIndex";
            }
            return Run_Script_With_Resualt(script, ref Message, new SqliteParameter("@ProductId", "%" + ProductId + "%"));
        }

        public DataTable Get_Products_ByPrice(string Price, ref string Message)
        {
            string script = "";
            if (!string.IsNullOrEmpty(Price))
            {
                // Price is cast to text before matching, so "500" finds 500, 1500 and 5000.
                script = "SELECT * FROM Products WHERE CAST(Price AS NVARCHAR) LIKE @Price ORDER BY ItemPage, ItemIndex";
            }
            return Run_Script_With_Resualt(script, ref Message, new SqliteParameter("@Price", "%" + Price + "%"));
        }

        /// <summary>
        /// Trims and quotes the barcode into the SQL text. It tries a substring match first and
        /// falls back to an exact match only when that finds no rows. A blank barcode returns null
        /// with a message.
        /// </summary>
        public DataTable Get_Products_ByBarcode(string Barcode, ref string Message)
        {
            Message = "";
            if (string.IsNullOrWhiteSpace(Barcode))
            {
                Message = "بارکد خالی است.";
                return null;
            }

            // --- تمیزکاری و ایمن‌سازی ورودی ---
            // حذف فاصله‌های اضافی و فرار دادن تک‌کوت
            Barcode = Barcode.Trim();
            // Doubling single quotes keeps the value inside the SQL string literal, for example
            // O'1 becomes O''1.
            Barcode = Barcode.Replace("'", "''");

            string script = "SELECT * FROM Products WHERE Barcode LIKE '%" +
                            Barcode + "%' ORDER BY ItemPage, ItemIndex";

            var dt = Run_Script_With_Resualt(script, ref Message);
            // A null result after a query error also falls through to the exact-match query.
            if (dt != null && dt.Rows.Count > 0)
                return dt;

            string scriptLike = "SELECT * FROM Products WHERE Barcode = '" +
                                Barcode + "' ORDER BY ItemPage, ItemIndex";
            return Run_Script_With_Resualt(scriptLike, ref Message);
        }



        public DataTable Get_ProductInfo(string ProductId, ref string Message)
        {
            string script = "SELECT * FROM Products WHERE ProductId=@ProductId";
            return Run_Script_With_Resualt(script, ref Message, new SqliteParameter("@ProductId", Get_Number_Value(ProductId)));
        }

        public DataTable Get_AmountSettings(ref string Message)
        {
            string script = "SELECT * FROM AmountSettings";
            return Run_Script_With_Resualt(script, ref Message);
        }




        public DataTable Get_Customer_Info(string Id, ref string Message)
        {
            string script = "SELECT * FROM Persons WHERE Id=@Id";
            return Run_Script_With_Resualt(script, ref Message, new SqliteParameter("@Id", Get_Number_Value(Id)));
        }


        /// <summary>
        /// Returns the SettingText column of the first row. When the table is empty or the query
        /// fails, a fixed default text is returned instead of null.
        /// </summary>
        public string Get_AndroidSetting(ref string Message)
        {
            string script = "SELECT * FROM AndroidSettings";
            DataTable settingDT = Run_Script_With_Resualt(script, ref Message);

            if (settingDT == null || settingDT.Rows.Count == 0)
                return "-#0#%BankId=0%MoneyUnit=0%";
            else
                return settingDT.Rows[0]["SettingText"].ToString();
        }


        public DataTable Get_PrinterSetting(ref string Message)
        {
            string script = "SELECT * FROM PrinterSetting";
            return Run_Script_With_Resualt(script, ref Message);
        }

        public DataTable Get_FanAvaSetting(ref string Message)
        {
            string script = "SELECT * FROM FanAvaSetting";
            return Run_Script_With_Resualt(script, ref Message);
        }
        public DataTable Get_NovinPosAccounts(ref string Message)
        {
            string script = "SELECT * FROM NovinPosAccounts";
            return Run_Script_With_Resualt(script, ref Message);
        }


        /// <summary>
        /// Spinner 1 keeps rows with StoreCount other than -1, 2 keeps rows with StoreCount = -1, 3
        /// keeps rows with a nonzero SystemCount and StoreCount = -1, and any other value adds no
        /// filter.
        /// </summary>
        public DataTable Get_Products_Stroge(ref string Message, bool IsBarcode, string Search, int Spinner)
        {
            string Condition = "";
            switch (Spinner)
            {
                case 1:
                    Condition = " And StoreCount!=-1 ";
                    break;

                case 2:
                    Condition = " And StoreCount=-1";
                    break;

                case 3:
                    Condition = " And (SystemCount!=0 And StoreCount=-1)";
                    break;

                default:
                    break;
            }

            string script = "";
            SqliteParameter parameter;
            if (IsBarcode)
            {
                // In barcode mode the pattern ends in "-%", so the search text must be followed by
                // a hyphen somewhere in t_barcode.
                script = "SELECT * FROM StoreHandling_Products Where (t_barcode  Like  @Search)  "+ Condition + " ";
                parameter = new SqliteParameter("@Search", "%" + Search + "-%");
            }
            else
            {
                // Text mode looks for the substring in the product id, the name or the barcode.
                script = "SELECT * FROM StoreHandling_Products Where (t_productID Like @Search OR t_product  Like  @Search OR t_barcode  Like  @Search)  "+ Condition + " ";
                parameter = new SqliteParameter("@Search", "%" + Search + "%");
            }

            return Run_Script_With_Resualt(script, ref Message, parameter);
        }

        public DataTable Get_StoreHandelingInfo(ref string Message)
        {
            string script = "SELECT * FROM StoreHandling";
            return Run_Script_With_Resualt(script, ref Message);
        }

        public DataTable Get_KnowWays(ref string Message)
        {
            string script = "";
            script = "SELECT * FROM KnowWays";
            return Run_Script_With_Resualt(script, ref Message);
        }
        /// <summary>
        /// Looks up the Tables row whose Id equals the given value, bound as a number when it
        /// parses.
        /// </summary>
        public DataTable Get_HallInfo(string TablesId, ref string Message)
        {
            string script = "SELECT * FROM Tables WHERE Id=@TablesId";
            return Run_Script_With_Resualt(script, ref Message, new SqliteParameter("@TablesId", Get_Number_Value(TablesId)));
        }
    }
}
