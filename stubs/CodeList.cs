// 替代 Renlera.Common.Data 的代码表 (Renlera 的参数库, 不可获得): 只含本模块用到的代码表与成员.
using System.Collections;

namespace Renlera.Common.Data
{
	/// <summary>代码输入框所用的代码表</summary>
	public enum CodeLists
	{
		None,
		Unit,
		Curr,
		JsxzMode,
		ModifyMark,
		Customs,
		TradeMode,
		DeclareType,
		FascicleType
	}

	/// <summary>代码与名称的互相转换, 未知的代码或名称原样返回</summary>
	public class CodeListSet
	{
		public static readonly CodeListSet CLS = new CodeListSet();

		private Hashtable lists = new Hashtable();

		private CodeListSet()
		{
			Add("Unit", "001", "台", "007", "个", "011", "件", "035", "千克", "054", "千个");
			Add("Curr", "110", "港币", "142", "人民币", "502", "美元");
			Add("JsxzMode", "1", "照章征税", "3", "全免", "6", "保证金");
			Add("Ems3ModifyMark", "0", "未修改", "1", "修改", "2", "删除", "3", "新增");
			lists["ModifyMark"] = lists["Ems3ModifyMark"];
			Add("Customs", "5301", "皇岗海关", "5316", "深关福保", "2244", "虹桥机场");
			Add("TradeMode", "0615", "进料对口", "0654", "进料深加工", "0214", "来料加工");
			Add("DeclareType", "1", "备案", "2", "变更");
			Add("FascicleType", "1", "进口", "2", "出口", "3", "进出口");
		}

		private void Add(string list, params string[] codeValues)
		{
			string[][] table = new string[codeValues.Length / 2][];
			for (int i = 0; i < table.Length; i++)
				table[i] = new string[] { codeValues[2 * i], codeValues[2 * i + 1] };
			lists[list] = table;
		}

		private string Find(string list, string key, int from)
		{
			string[][] table = (string[][])lists[list];
			if (table != null && key != null)
				foreach (string[] pair in table)
					if (pair[from] == key)
						return pair[1 - from];
			return key;
		}

		public string Code2Value(string list, string code)
		{
			return Find(list, code, 0);
		}

		public string Value2Code(string list, string value)
		{
			return Find(list, value, 1);
		}
	}
}
