/*
 * Data entities for a header record and its list rows that keep every string property in the
 * single row of a DataTable rather than in fields. The base constructor turns the runtime type's
 * string properties into columns, and Get and Set map each property to the column of the same name
 * through CallerMemberName. Derived classes only declare properties, and the DataTable getters
 * return that same backing table.
 */
using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

using Renlera.Framework;

namespace Renlera.EMS3.DataTier.Fas
{
	/// <summary>
	/// 帐册分册数据实体基类: 字符串属性的值保存在一行的数据表中, 列名与属性名相同
	/// </summary>
	public class FasEntity : IDataEntity
	{
		/// <summary>
		/// This is initialized before the constructor body runs, so the column loop can add to it.
		/// </summary>
		protected DataTable dataTable = new DataTable();

		public FasEntity()
		{
			// GetType() gives the runtime type, so subclass properties become columns too: a
			// FasListImgEntity gets 17 columns and a FasHeadEntity 26. Non-string properties, such
			// as the DataTable getters, are skipped.
			foreach (PropertyInfo p in GetType().GetProperties())
				if (p.PropertyType == typeof(string))
					dataTable.Columns.Add(p.Name);
			// The single row is added after the columns exist, and Get and Set always use row 0.
			dataTable.Rows.Add(dataTable.NewRow());
		}

		protected string Get([CallerMemberName] string name = null)
		{
			object value = dataTable.Rows[0][name];
			// An unset column holds DBNull and reads back as null.
			return value == DBNull.Value ? null : (string)value;
		}

		protected void Set(string value, [CallerMemberName] string name = null)
		{
			// Null is stored as DBNull, so Set(null) followed by Get() returns null.
			dataTable.Rows[0][name] = (object)value ?? DBNull.Value;
		}

		/// <summary>
		/// The calling property's name supplies the column name, so renaming a property renames its
		/// column.
		/// </summary>
		public string Cop_ems_no { get { return Get(); } set { Set(value); } }
		public string Ems_no { get { return Get(); } set { Set(value); } }
		public string Trade_code { get { return Get(); } set { Set(value); } }
		public string TableName { get { return Get(); } set { Set(value); } }
	}

	/// <summary>
	/// 帐册分册表头
	/// </summary>
	public class FasHeadEntity : FasEntity
	{
		public string Fascicle_no { get { return Get(); } set { Set(value); } }
		public string Declare_mark { get { return Get(); } set { Set(value); } }
		public string I_e_port { get { return Get(); } set { Set(value); } }
		public string Limit_date { get { return Get(); } set { Set(value); } }
		public string Declare_code { get { return Get(); } set { Set(value); } }
		public string Input_date { get { return Get(); } set { Set(value); } }
		public string Input_er { get { return Get(); } set { Set(value); } }
		public string Declare_date { get { return Get(); } set { Set(value); } }
		public string Fascicle_type { get { return Get(); } set { Set(value); } }
		public string New_appr_date { get { return Get(); } set { Set(value); } }
		public string Cng_appr_date { get { return Get(); } set { Set(value); } }
		public string Print_date { get { return Get(); } set { Set(value); } }
		public string FasImg_items { get { return Get(); } set { Set(value); } }
		public string FasExg_items { get { return Get(); } set { Set(value); } }
		public string Note_amount { get { return Get(); } set { Set(value); } }
		public string Note_qty { get { return Get(); } set { Set(value); } }
		public string Note { get { return Get(); } set { Set(value); } }
		public string IC_Trade_Code { get { return Get(); } set { Set(value); } }
		public string IC_Unit_Code { get { return Get(); } set { Set(value); } }
		public string IC_Group_ID { get { return Get(); } set { Set(value); } }
		public string IC_Card_No { get { return Get(); } set { Set(value); } }
		public string IC_Ems_Nos { get { return Get(); } set { Set(value); } }
		/// <summary>
		/// This is a field, not a property, so it has no column and is not part of the table.
		/// </summary>
		public int IC_Ems_Type;

		/// <summary>
		/// Returns the live backing table, so changes made through it and through the properties
		/// affect the same data.
		/// </summary>
		public DataTable FasHeadDataTable { get { return dataTable; } }
	}

	/// <summary>
	/// 帐册分册表体 (料件与成品相同)
	/// </summary>
	public class FasListEntity : FasEntity
	{
		public string G_no { get { return Get(); } set { Set(value); } }
		public string G_name { get { return Get(); } set { Set(value); } }
		public string G_model { get { return Get(); } set { Set(value); } }
		public string Curr { get { return Get(); } set { Set(value); } }
		public string Cop_g_no { get { return Get(); } set { Set(value); } }
		public string Unit { get { return Get(); } set { Set(value); } }
		public string Dec_price { get { return Get(); } set { Set(value); } }
		public string Qty { get { return Get(); } set { Set(value); } }
		public string Code_t_s { get { return Get(); } set { Set(value); } }
		public string Modify_mark { get { return Get(); } set { Set(value); } }
		public string Note { get { return Get(); } set { Set(value); } }
		public string Duty_mode { get { return Get(); } set { Set(value); } }
		public string PreTableName { get { return Get(); } set { Set(value); } }
	}

	/// <summary>
	/// 帐册分册料件
	/// </summary>
	public class FasListImgEntity : FasListEntity
	{
		public DataTable FasImgDataTable { get { return dataTable; } }
	}

	/// <summary>
	/// 帐册分册成品
	/// </summary>
	public class FasListExgEntity : FasListEntity
	{
		public DataTable FasExgDataTable { get { return dataTable; } }
	}
}
