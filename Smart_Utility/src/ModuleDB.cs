using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Dapper;
using System.Data.SQLite;

namespace Smart_Utility.BinDatabase
{
    /// <summary>
    /// The module database: one SQLite file beside the program, one table keyed by model name, each
    /// row holding a whole Obvirex_Moduled serialised as the per-model .bin files are.
    /// </summary>
    public static class ModuleDB
    {
        public static string DBPath = Path.Combine(Application.StartupPath, "ModuleDB.db");

        private static SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + DBPath);
            conn.Open();
            conn.Execute("CREATE TABLE IF NOT EXISTS Module (Model TEXT PRIMARY KEY, Data BLOB NOT NULL)");
            return conn;
        }

        /// <summary>
        /// The model stored under modelName; KeyNotFoundException when there is none.
        /// </summary>
        public static ModObvirex.Obvirex_Moduled DB_QuerySingleForSingleModule(string modelName)
        {
            byte[] data;
            using (SQLiteConnection conn = Open())
                data = conn.Query<byte[]>("SELECT Data FROM Module WHERE Model = @Model", new { Model = modelName }).FirstOrDefault();
            if (data == null) throw new KeyNotFoundException(modelName);
            using (MemoryStream ms = new MemoryStream(data))
                return (ModObvirex.Obvirex_Moduled)new BinaryFormatter().Deserialize(ms);
        }

        /// <summary>
        /// Stores the model under modelName, replacing what was there.
        /// </summary>
        public static void DB_UpdateSingleRecordByObject(string modelName, ModObvirex.Obvirex_Moduled model)
        {
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, model);
                data = ms.ToArray();
            }
            using (SQLiteConnection conn = Open())
                conn.Execute("INSERT OR REPLACE INTO Module (Model, Data) VALUES (@Model, @Data)", new { Model = modelName, Data = data });
        }
    }
}
