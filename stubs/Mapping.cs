// 替代 EMS3 数据中心 (Renlera 的服务器, 不可获得) 及其调用入口 Renlera.Common.Mapping:
// 一个 SQLite 文件 (App.config 的 Ems3Database, 不存在时由 ems3.sql 建立),
// 报文写入 App.config 的 Ems3Outbox 目录. 所有结果都读自或写入数据表.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace Renlera.Common
{
	public class Mapping
	{
		// 数据中心的命名查询 (Ems3ClnComm.GetTableFromServer)
		private static readonly Hashtable queries = new Hashtable();

		static Mapping()
		{
			queries["FAS_GET_ENTNO"] = "SELECT COP_EMS_NO, EMS_NO FROM CUR_EMS3_FAS_HEAD WHERE FASCICLE_NO = @FASCICLE_NO";
			queries["FAS_GET_TRADECO"] = "SELECT TRADE_CODE FROM CUR_EMS3_HEAD WHERE EMS_NO = @EMS_NO";
			queries["FAS_GET_EMSTYPE"] = "SELECT EMS_TYPE FROM CUR_EMS3_HEAD WHERE EMS_NO = @EMS_NO";
			queries["FAS_GET_EMSDATA"] = "SELECT * FROM CUR_EMS3_HEAD WHERE EMS_NO = @EMS_NO";
			queries["GETCUREMSIMG"] = "SELECT * FROM CUR_EMS3_IMG WHERE TRADE_CODE = @TRADE_CODE AND G_NO = @G_NO AND EMS_NO = @EMS_NO";
			queries["GETCUREMSEXG"] = "SELECT * FROM CUR_EMS3_EXG WHERE TRADE_CODE = @TRADE_CODE AND G_NO = @G_NO AND EMS_NO = @EMS_NO";
			queries["FAS_GET_I_NUM"] = "SELECT COUNT(*) FROM PRE_EMS3_FAS_IMG WHERE COP_EMS_NO = @COP_EMS_NO AND TRADE_CODE = @TRADE_CODE";
			queries["FAS_GET_E_NUM"] = "SELECT COUNT(*) FROM PRE_EMS3_FAS_EXG WHERE COP_EMS_NO = @COP_EMS_NO AND TRADE_CODE = @TRADE_CODE";
			queries["GET_IC_EMS_NOS"] = "SELECT EMS_NO FROM IC_EMS WHERE AUTH_CODE = @AUTH_CODE";
		}

		// 表头查询: FillHead 所读的列, {0} 为 PRE 或 CUR
		private const string SelectHead =
			"SELECT F.COP_EMS_NO, F.FASCICLE_NO, F.EMS_NO, E.TRADE_NAME, F.TRADE_CODE, E.TRADE_MODE, E.OWNER_CODE, E.OWNER_NAME, " +
			"F.DECLARE_CODE, E.DECLARE_DATE, E.DECLARE_NAME, F.DECLARE_MARK, E.CONTR_NO, E.END_DATE, E.EMS_APPR_NO, E.INPUT_DATE, " +
			"E.IMG_ITEMS, E.EXG_ITEMS, E.IMG_AMOUNT, E.EXG_AMOUNT, E.CORR_EMS_NO, E.PRODUCT_RATIO, F.NOTE_AMOUNT, F.I_E_PORT, " +
			"F.LIMIT_DATE, F.FASCICLE_TYPE, F.INPUT_DATE AS FASINPUT_DATE, F.NEW_APPR_DATE, F.DECLARE_DATE AS FASDECLARE_DATE, " +
			"F.PRINT_DATE, F.FASIMG_ITEMS AS FAS_IMG_ITEMS, F.FASEXG_ITEMS AS FAS_EXG_ITEMS, F.CNG_APPR_DATE, F.NOTE_QTY, F.INPUT_ER, F.NOTE " +
			"FROM {0}_EMS3_FAS_HEAD F LEFT JOIN CUR_EMS3_HEAD E ON E.EMS_NO = F.EMS_NO " +
			"WHERE F.COP_EMS_NO = @COP_EMS_NO AND F.TRADE_CODE = @TRADE_CODE";

		// 表体查询: FillListView 所读的列序
		private const string SelectList =
			"SELECT G_NO, MODIFY_MARK, CODE_T_S, G_NAME, NOTE, COP_G_NO, G_MODEL, QTY, DEC_PRICE, CURR, DUTY_MODE, UNIT " +
			"FROM {0} WHERE COP_EMS_NO = @COP_EMS_NO AND TRADE_CODE = @TRADE_CODE ORDER BY G_NO";

		private const string HeadKey = " WHERE COP_EMS_NO = @COP_EMS_NO AND TRADE_CODE = @TRADE_CODE";
		private const string ListKey = HeadKey + " AND G_NO = @G_NO";

		/// <summary>调用数据中心: 返回 {状态 (0 成功), 信息, 结果}</summary>
		public static object[] DealBiz(string method, params object[] args)
		{
			using (SqliteConnection conn = Open())
			{
				if (method == "GetTableFromServer")
					return Result(Query(conn, (string)queries[(string)args[0]], (Hashtable)args[1]));
				int type = (int)args[0];
				string table = type == 41 ? "EMS3_FAS_HEAD" : type == 42 ? "EMS3_FAS_IMG" : "EMS3_FAS_EXG";
				string key = type == 41 ? HeadKey : ListKey;
				switch (method)
				{
					case "Insert":
						if (Exists(conn, "PRE_" + table + key, args[1]))
							return Result(1);
						Insert(conn, "PRE_" + table, args[1]);
						return Result(0);
					case "Update":
						Update(conn, "PRE_" + table, key, args[1]);
						return Result(0);
					case "InsertStat":
						if (Exists(conn, "PRE_" + table + key, args[1]))
							Update(conn, "PRE_" + table, key, args[1]);
						else
							Insert(conn, "PRE_" + table, args[1]);
						return Result(0);
					case "Delete":
						Delete(conn, type, args[1]);
						return Result(0);
					case "BaMulDelete":
					case "BgMulDelete":
						foreach (object entity in (IEnumerable)args[1])
						{
							if (method == "BgMulDelete" && Property(entity, "Modify_mark") != "3")
								CopyData(conn, type, entity);
							else
								Delete(conn, type, entity);
						}
						return Result(0);
					case "CopyData":
						return Result(CopyData(conn, type, args[1]));
					case "ReloadInserList":
						return Result(Reload(conn, "SELECT * FROM PRE_" + table + key, args[1]));
					case "Select":
						string prefix = Property(args[1], "TableName") == "Cur" ? "CUR" : "PRE";
						return Result(Query(conn, string.Format(SelectHead, prefix), Params(args[1])));
					case "SelectList":
						return Result(Query(conn, string.Format(SelectList, Property(args[1], "PreTableName")), Params(args[1])));
					case "GetSeqNo":
						return Result(Table(conn, "SELECT MAX(G_NO) + 1 FROM PRE_" + table + HeadKey, Params(args[1])));
					case "IsValidEntNo":
						return Result(IsValidEntNo(conn, args[1]));
					case "MakeMessage":
						string file = MakeMessage(conn, (Hashtable)args[1]);
						return new object[] { 0, file, file };
				}
				return new object[] { 1, "不支持的操作: " + method, null };
			}
		}

		private static object[] Result(object result)
		{
			return new object[] { 0, "", result };
		}

		private static string Setting(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[name]);
		}

		private static SqliteConnection Open()
		{
			string file = Setting("Ems3Database");
			bool create = !File.Exists(file);
			SqliteConnection conn = new SqliteConnection("Data Source=" + file);
			conn.Open();
			if (create)
			{
				using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("ems3.sql"))
				using (StreamReader reader = new StreamReader(s))
					Execute(conn, reader.ReadToEnd(), new Hashtable());
			}
			return conn;
		}

		// 实体中与列同名的属性 (忽略大小写, 只取有值的)
		private static Hashtable Params(object entity)
		{
			Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);
			foreach (PropertyInfo p in entity.GetType().GetProperties())
			{
				object value = p.GetValue(entity, null);
				if (value != null)
					values[p.Name.ToUpper()] = value;
			}
			return values;
		}

		private static string Property(object entity, string name)
		{
			return (string)Params(entity)[name];
		}

		private static SqliteCommand Command(SqliteConnection conn, string sql, Hashtable values)
		{
			SqliteCommand cmd = new SqliteCommand(sql, conn);
			foreach (DictionaryEntry v in values)
				if (sql.Contains("@" + v.Key))
					cmd.Parameters.AddWithValue("@" + v.Key, v.Value);
			return cmd;
		}

		private static int Execute(SqliteConnection conn, string sql, Hashtable values)
		{
			using (SqliteCommand cmd = Command(conn, sql, values))
				return cmd.ExecuteNonQuery();
		}

		private static DataTable Table(SqliteConnection conn, string sql, Hashtable values)
		{
			DataTable table = new DataTable();
			using (SqliteCommand cmd = Command(conn, sql, values))
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
				adapter.Fill(table);
			return table;
		}

		// 无数据时返回 null
		private static DataTable Query(SqliteConnection conn, string sql, Hashtable values)
		{
			DataTable table = Table(conn, sql, values);
			return table.Rows.Count == 0 ? null : table;
		}

		private static bool Exists(SqliteConnection conn, string tableAndKey, object entity)
		{
			return Query(conn, "SELECT 1 FROM " + tableAndKey, Params(entity)) != null;
		}

		private static ArrayList Columns(SqliteConnection conn, string table, Hashtable values)
		{
			ArrayList columns = new ArrayList();
			foreach (DataRow row in Table(conn, "PRAGMA table_info(" + table + ")", new Hashtable()).Rows)
				if (values.ContainsKey(row["name"].ToString()))
					columns.Add(row["name"].ToString());
			return columns;
		}

		private static void Insert(SqliteConnection conn, string table, object entity)
		{
			Hashtable values = Params(entity);
			string[] columns = (string[])Columns(conn, table, values).ToArray(typeof(string));
			Execute(conn, "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (@" +
				string.Join(", @", columns) + ")", values);
		}

		private static void Update(SqliteConnection conn, string table, string key, object entity)
		{
			Hashtable values = Params(entity);
			ArrayList sets = new ArrayList();
			foreach (string column in Columns(conn, table, values))
				sets.Add(column + " = @" + column);
			Execute(conn, "UPDATE " + table + " SET " + string.Join(", ", (string[])sets.ToArray(typeof(string))) + key, values);
		}

		private static void Delete(SqliteConnection conn, int type, object entity)
		{
			Hashtable values = Params(entity);
			if (type == 41)
			{
				Execute(conn, "DELETE FROM PRE_EMS3_FAS_IMG" + HeadKey, values);
				Execute(conn, "DELETE FROM PRE_EMS3_FAS_EXG" + HeadKey, values);
				Execute(conn, "DELETE FROM PRE_EMS3_FAS_HEAD" + HeadKey, values);
			}
			else
				Execute(conn, "DELETE FROM PRE_" + (type == 42 ? "EMS3_FAS_IMG" : "EMS3_FAS_EXG") + ListKey, values);
		}

		// 41: 以审批通过的分册开始变更; 42/43: 撤销表体的变更. 都从 CUR 表复制到 PRE 表
		private static int CopyData(SqliteConnection conn, int type, object entity)
		{
			Hashtable values = Params(entity);
			if (type == 41)
			{
				if (Query(conn, "SELECT 1 FROM CUR_EMS3_FAS_HEAD" + HeadKey, values) == null)
					return -2;
				if (Query(conn, "SELECT 1 FROM PRE_EMS3_FAS_HEAD" + HeadKey, values) != null)
					return 1;
				Execute(conn, "INSERT INTO PRE_EMS3_FAS_HEAD SELECT * FROM CUR_EMS3_FAS_HEAD" + HeadKey, values);
				Execute(conn, "UPDATE PRE_EMS3_FAS_HEAD SET DECLARE_MARK = '2'" + HeadKey, values);
				foreach (string list in new string[] { "EMS3_FAS_IMG", "EMS3_FAS_EXG" })
				{
					Execute(conn, "INSERT INTO PRE_" + list + " SELECT * FROM CUR_" + list + HeadKey, values);
					Execute(conn, "UPDATE PRE_" + list + " SET MODIFY_MARK = '0'" + HeadKey, values);
				}
				return 1;
			}
			string table = type == 42 ? "EMS3_FAS_IMG" : "EMS3_FAS_EXG";
			Execute(conn, "DELETE FROM PRE_" + table + ListKey, values);
			Execute(conn, "INSERT INTO PRE_" + table + " SELECT * FROM CUR_" + table + ListKey, values);
			Execute(conn, "UPDATE PRE_" + table + " SET MODIFY_MARK = '0'" + ListKey, values);
			return 0;
		}

		// PRE 表的行读回到与参数同类型的新实体
		private static object Reload(SqliteConnection conn, string sql, object entity)
		{
			DataTable table = Query(conn, sql, Params(entity));
			if (table == null)
				return null;
			object reloaded = Activator.CreateInstance(entity.GetType());
			foreach (PropertyInfo p in entity.GetType().GetProperties())
				if (p.PropertyType == typeof(string) && table.Columns.Contains(p.Name))
					p.SetValue(reloaded, table.Rows[0][p.Name].ToString(), null);
			return reloaded;
		}

		// 1 可用; -1 帐册未审批; -2 帐册不存在; -3 企业内部编号已使用
		private static int IsValidEntNo(SqliteConnection conn, object entity)
		{
			Hashtable values = Params(entity);
			if (Query(conn, "SELECT 1 FROM CUR_EMS3_HEAD WHERE EMS_NO = @EMS_NO", values) == null)
				return Query(conn, "SELECT 1 FROM PRE_EMS3_HEAD WHERE EMS_NO = @EMS_NO", values) == null ? -2 : -1;
			if (Query(conn, "SELECT 1 FROM PRE_EMS3_FAS_HEAD WHERE COP_EMS_NO = @COP_EMS_NO UNION " +
				"SELECT 1 FROM CUR_EMS3_FAS_HEAD WHERE COP_EMS_NO = @COP_EMS_NO", values) != null)
				return -3;
			return 1;
		}

		// 生成报文: EMS214 表头与全部表体, EMS224 表头与有变更的表体
		private static string MakeMessage(SqliteConnection conn, Hashtable info)
		{
			string mqType = (string)info["MQ_TYPE"];
			Execute(conn, "UPDATE PRE_EMS3_FAS_HEAD SET DECLARE_DATE = @DECLARE_DATE" + HeadKey,
				new Hashtable(info) { { "DECLARE_DATE", DateTime.Now.ToString("yyyy-MM-dd") } });
			DataSet message = new DataSet(mqType);
			DataTable sender = message.Tables.Add("EMS3_MESSAGE");
			DataRow row = sender.NewRow();
			foreach (DictionaryEntry v in info)
			{
				sender.Columns.Add((string)v.Key);
				row[(string)v.Key] = v.Value ?? DBNull.Value;
			}
			sender.Rows.Add(row);
			string changed = mqType == "EMS224" ? " AND MODIFY_MARK <> '0'" : "";
			foreach (string table in new string[] { "EMS3_FAS_HEAD", "EMS3_FAS_IMG", "EMS3_FAS_EXG" })
			{
				DataTable data = Table(conn, "SELECT * FROM PRE_" + table + HeadKey + (table == "EMS3_FAS_HEAD" ? "" : changed + " ORDER BY G_NO"), info);
				data.TableName = table;
				message.Tables.Add(data);
			}
			string outbox = Setting("Ems3Outbox");
			Directory.CreateDirectory(outbox);
			// 企业内部编号中不能用于文件名的字符 (如 /) 换为 _, 报文留在报文目录中
			string name = mqType + "_" + info["COP_EMS_NO"] + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml";
			foreach (char c in Path.GetInvalidFileNameChars())
				name = name.Replace(c, '_');
			string file = Path.Combine(outbox, name);
			message.WriteXml(file);
			return file;
		}
	}
}
