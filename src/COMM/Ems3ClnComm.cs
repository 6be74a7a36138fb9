/*
 * Client helpers that toggle a text box between editable and locked, run a named server query, and
 * collect the account numbers an IC card may use into one comma-separated string.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;

using Renlera.Common.SmartControl;

namespace Renlera.EMS3.COMM
{
	/// <summary>
	/// 客户端公共方法
	/// </summary>
	public class Ems3ClnComm
	{
		/// <summary>
		/// 切换输入框的可编辑状态
		/// </summary>
		public static void Switch_Control(scTextBox textBox, bool editable)
		{
			textBox.ReadOnly = !editable;
			// A locked box also leaves the tab order and turns grey.
			textBox.TabStop = editable;
			textBox.BackColor = editable ? SystemColors.Window : SystemColors.Control;
		}

		/// <summary>
		/// 数据中心的命名查询, 无数据时返回 null
		/// </summary>
		public static DataTable GetTableFromServer(string queryName, Hashtable param)
		{
			return (DataTable)Renlera.Common.Mapping.DealBiz("GetTableFromServer", queryName, param)[2];
		}

		/// <summary>
		/// IC卡可用的帐册号, 以逗号分隔
		/// </summary>
		public static string GetICValidEmsNos(string authCode)
		{
			Hashtable param = new Hashtable();
			param.Add("AUTH_CODE", authCode);
			DataTable table = GetTableFromServer("GET_IC_EMS_NOS", param);
			ArrayList emsNos = new ArrayList();
			if (table != null)
				foreach (DataRow row in table.Rows)
					emsNos.Add(row[0].ToString());
			// A null table or no rows give an empty string, and rows "A" and "B" give "A,B".
			return String.Join(",", (string[])emsNos.ToArray(typeof(string)));
		}
	}

	/// <summary>
	/// 按键代码
	/// </summary>
	public enum Ems3Keys
	{
		Enter = 13
	}
}
