/*
 * Checks the first row of an entry's table and returns the first failed field with its message. It
 * returns two empty strings when every check passes or the type is not 41, 42 or 43.
 */
using System;
using System.Data;

namespace Renlera.EMS3.COMM
{
	/// <summary>
	/// 数据检验: 返回 {字段, 信息}, 字段为空表示通过
	/// </summary>
	public class ValidBase
	{
		public static string[] validData(int Ems3Type, DataTable dataTable, string emsType)
		{
			// Only row 0 is checked, so the table needs at least one row.
			DataRow row = dataTable.Rows[0];
			switch (Ems3Type)
			{
				case 41:
					if (Empty(row, "Cop_ems_no"))
						return new string[] { "Cop_ems_no", "企业内部编号不能为空!" };
					if (Empty(row, "Ems_no"))
						return new string[] { "Ems_no", "帐册号不能为空!" };
					if (Empty(row, "I_e_port"))
						return new string[] { "I_e_port", "主管海关不能为空!" };
					break;
				case 42:
				case 43:
					int gNo;
					if (!Int32.TryParse(row["G_no"].ToString(), out gNo))
						return new string[] { "G_no", "序号不能为空且必须为整数!" };
					decimal qty;
					if (!Decimal.TryParse(row["Qty"].ToString(), out qty))
						return new string[] { "Qty", "申报数量不能为空且必须为数字!" };
					if (Empty(row, "Modify_mark"))
						return new string[] { "Modify_mark", "处理标志不能为空!" };
					break;
			}
			return new string[] { "", "" };
		}

		private static bool Empty(DataRow row, string column)
		{
			// DBNull renders as "", so null values count as empty.
			return row[column].ToString().Trim() == "";
		}
	}
}
