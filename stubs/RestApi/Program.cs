// Stand-in for the association's REST API server (can't be had here). It listens on 127.0.0.1 at
// the port given on its command line and answers GET /Rest?parameters=<json> for the controllers
// that the XLS import calls: SET_TABELLA inserts the row into the named table and answers its id;
// PECPagDelete and PECETIIscrittiDelete empty their tables; any other controller, or a failed
// insert, is answered "RSTERR" and changes nothing. Like that server, which writes the values into
// the SQL text, a doubled apostrophe is stored as one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using Npgsql;
using NpgsqlTypes;

namespace RestApi
{
    public static class Program
    {
        private const string RstErr = "[{\"Result\":\"RSTERR\"}]";
        private static readonly Dictionary<string, string> Tables = new Dictionary<string, string> { { "PECpagamenti", "pecpagamenti" }, { "ETIscritti", "etiscritti" } };
        private static readonly Dictionary<string, string> Deletes = new Dictionary<string, string> { { "PECPagDelete", "pecpagamenti" }, { "PECETIIscrittiDelete", "etiscritti" } };

        /// <summary>Arguments: the port, then optionally the database's connection string.</summary>
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args.Length > 1 ? args[1] : "Host=127.0.0.1;Port=5432;Database=backoffice;Username=backoffice;Password=backoffice").Join();
        }

        public static Thread Start(int port, string connectionString)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    string answer;
                    try
                    {
                        answer = Answer(context.Request.QueryString["parameters"], connectionString);
                    }
                    catch (Exception exc)
                    {
                        Console.Error.WriteLine(exc.Message);
                        answer = RstErr;
                    }
                    byte[] data = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        private static string Answer(string parameters, string connectionString)
        {
            Dictionary<string, string> p = JArray.Parse(parameters).ToDictionary(x => (string)x["paramkey"], x => (string)x["paramvalue"]);
            string table;
            using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                if (Deletes.TryGetValue(p["controller"], out table))
                {
                    new NpgsqlCommand("delete from " + table, conn).ExecuteNonQuery();
                    return "[{\"Result\":\"OK\"}]";
                }
                if (p["controller"] != "SET_TABELLA") return RstErr;

                Dictionary<string, string> row = JArray.Parse(p["parametro"]).ToDictionary(x => (string)x["Nome"], x => (string)x["Valore"]);
                if (!Tables.TryGetValue(row["tabella"], out table)) return RstErr;
                row.Remove("tabella");
                if (row.Keys.Any(k => !Regex.IsMatch(k, @"^\w+$"))) return RstErr;

                NpgsqlCommand cmd = new NpgsqlCommand("insert into " + table + " (" + string.Join(", ", row.Keys) + ") values (" +
                    string.Join(", ", row.Keys.Select((k, i) => "@p" + i)) + ") returning id", conn);
                int n = 0;
                foreach (string value in row.Values)
                    cmd.Parameters.Add(new NpgsqlParameter("p" + n++, NpgsqlDbType.Unknown) { Value = value.Length == 0 ? (object)DBNull.Value : value.Replace("''", "'") });
                return "[{\"Id\":" + cmd.ExecuteScalar() + "}]";
            }
        }
    }
}
