/*
 * Runs SQL against PostgreSQL through DAL, which opens and closes a fresh connection on every
 * call. SqlFilter collects "where" conditions and their values with matching placeholder numbers
 * and passes both to DAL.Query. DbRecord maps a subclass's public settable properties to the
 * columns of its table and builds select, insert, update and delete statements from them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using Npgsql;
using TCS.Desk.Data;

namespace POLibrary.Model.DataAccessLayer
{
    /// <summary>
    /// Connection and query helpers over the PostgreSQL database named by the "EldaVio"
    /// connection string. Values are passed as parameters @p0, @p1, ... in order.
    /// </summary>
    public static class DAL
    {
        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] args)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        private static T Run<T>(string sql, object[] args, Func<NpgsqlCommand, T> action)
        {
            // The connection and command are disposed as soon as action returns, so action must
            // finish reading before then. With no "EldaVio" connection string the indexer returns
            // null and this line throws.
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["EldaVio"].ConnectionString))
            {
                conn.Open();
                using (NpgsqlCommand cmd = Command(conn, sql, args))
                    return action(cmd);
            }
        }

        /// <summary>The program's config file, read anew at each call.</summary>
        public static System.Configuration.Configuration OpenConfiguration()
        {
            // Reading the file each time, rather than the cached ConfigurationManager.AppSettings,
            // lets values written by AppConfiguration.Save show up in the next Setting or
            // AppConfiguration.Load.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public static string Setting(string name)
        {
            KeyValueConfigurationElement setting = OpenConfiguration().AppSettings.Settings[name];
            return setting == null ? null : setting.Value;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                DataTable dt = new DataTable();
                // Load copies every row while the connection is still open, since Run closes it
                // once this lambda returns.
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    dt.Load(dr);
                return dt;
            });
        }

        public static object Scalar(string sql, params object[] args)
        {
            // ExecuteScalar returns the first column of the first row: null when there is no row,
            // DBNull.Value when that value is NULL.
            return Run(sql, args, cmd => cmd.ExecuteScalar());
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }
    }

    /// <summary>
    /// Builds "where" conditions from filter arguments; an argument equal to its "any" value
    /// adds nothing.
    /// </summary>
    public class SqlFilter
    {
        private readonly List<string> conditions = new List<string>();
        private readonly List<object> values = new List<object>();

        public SqlFilter Add(string column, object value, object any, string op = "=")
        {
            if (value == null || Equals(value, any)) return this;
            // The placeholder number is the count of values so far, so it matches the value's
            // index: Add("idcorso", 5, 0) gives "idcorso = @p0", and a later Add("datainizio", d,
            // DateTime.MinValue, ">=") gives "datainizio >= @p1". Raw conditions take no number.
            conditions.Add(column + " " + op + " @p" + values.Count);
            values.Add(value);
            return this;
        }

        public SqlFilter Raw(string condition)
        {
            conditions.Add(condition);
            return this;
        }

        /// <summary>Adds the condition with the "any" value of the argument's type (0, "", MinValue).</summary>
        public SqlFilter Add(string column, object value)
        {
            // The "any" 0 is a boxed int and Equals also compares types, so only an int 0 is
            // skipped; a long or decimal 0 still adds a condition. A null value adds nothing.
            return Add(column, value, value is string ? "" : value is DateTime ? (object)DateTime.MinValue : 0);
        }

        public DataTable Query(string select, string orderBy)
        {
            // With conditions A and B this gives "select ... where A and B order by x". The filter
            // keeps its conditions, so a second call runs the same filter again.
            return DAL.Query(select + (conditions.Count > 0 ? " where " + string.Join(" and ", conditions) : "") + " order by " + orderBy, values.ToArray());
        }
    }

    /// <summary>
    /// A row of Table whose public settable properties are its columns (same names) and whose
    /// key is Id: loaded, inserted or updated, and deleted.
    /// </summary>
    public abstract class DbRecord : IPersistent
    {
        protected abstract string Table { get; }

        /// <summary>
        /// 0 means the row has not been inserted; Save then inserts and stores the id the database
        /// returns.
        /// </summary>
        public int Id { get; set; }

        public string GetLastError { get; protected set; }

        private IEnumerable<PropertyInfo> Columns
        {
            // GetSetMethod() returns only a public setter, so GetLastError (protected set) and
            // CMDARS.Nominativo (private set) are not treated as columns. Save takes names and
            // values from one list, so they stay paired.
            get { return GetType().GetProperties().Where(p => p.GetSetMethod() != null && p.Name != "Id"); }
        }

        public virtual bool Load(int id)
        {
            DataTable dt = DAL.Query("select * from " + Table + " where id = @p0", id);
            if (dt.Rows.Count == 0) return false;
            Id = id;
            // DataTable column lookup ignores case, so PostgreSQL's lower-case idcorso fills
            // IdCorso. A missing or NULL column leaves the property's current value, and
            // ChangeType converts a type such as bigint to int.
            foreach (PropertyInfo p in Columns)
                if (dt.Columns.Contains(p.Name) && !(dt.Rows[0][p.Name] is DBNull))
                    p.SetValue(this, Convert.ChangeType(dt.Rows[0][p.Name], p.PropertyType));
            return true;
        }

        public virtual bool Save()
        {
            try
            {
                List<PropertyInfo> cols = Columns.ToList();
                List<object> values = cols.Select(p => p.GetValue(this)).ToList();
                // For CMDANR, with properties in reflection order, this sends "insert into
                // relatori (Nome, Cognome, Email) values (@p0, @p1, @p2) returning id". The update
                // form is "set Nome = @p0, ... where id = @p3", with Id added as the last value.
                if (Id == 0)
                    Id = Convert.ToInt32(DAL.Scalar("insert into " + Table + " (" + string.Join(", ", cols.Select(p => p.Name)) + ") values (" +
                        string.Join(", ", cols.Select((p, i) => "@p" + i)) + ") returning id", values.ToArray()));
                else
                {
                    values.Add(Id);
                    DAL.Execute("update " + Table + " set " + string.Join(", ", cols.Select((p, i) => p.Name + " = @p" + i)) + " where id = @p" + cols.Count, values.ToArray());
                }
                return true;
            }
            catch (Exception exc)
            {
                GetLastError = exc.Message;
                return false;
            }
        }

        public bool Delete(int id)
        {
            try
            {
                // Deletes by the id argument, not this record's Id. A count of 0 gives false
                // without setting GetLastError.
                return DAL.Execute("delete from " + Table + " where id = @p0", id) > 0;
            }
            catch (Exception exc)
            {
                GetLastError = exc.Message;
                return false;
            }
        }
    }
}
