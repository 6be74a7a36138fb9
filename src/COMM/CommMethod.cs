/*
 * Normalizes full-width text to half-width before it goes to the server, and turns data-center
 * return codes into messages, with a numbered fallback for unknown codes.
 */
using System;
using System.Text;

namespace Renlera.EMS3.COMM
{
	/// <summary>
	/// 公共方法
	/// </summary>
	public class CommMethod
	{
		/// <summary>
		/// 全角字母、数字转为半角并去掉前后空格 (送往服务器的值)
		/// </summary>
		public static string emb2Chs(string value)
		{
			if (value == null)
				return "";
			StringBuilder result = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				// The full-width space becomes ' ' and U+FF01..U+FF5E shift down by 0xFEE0, so
				// U+FF21 becomes 'A'; trimming runs only after the whole string is converted.
				if (c == '\u3000')
					result.Append(' ');
				else if (c >= '\uFF01' && c <= '\uFF5E')
					result.Append((char)(c - 0xFEE0));
				else
					result.Append(c);
			}
			return result.ToString().Trim();
		}

		/// <summary>
		/// 数据中心返回代码的说明
		/// </summary>
		public static string GetErrorMessage(int code)
		{
			switch (code)
			{
				case -1:
					return "该帐册还未审批通过!";
				case -2:
					return "没有审批通过的帐册分册!";
				case -3:
					return "该企业内部编号已经使用!";
				default:
					return "数据中心返回错误: " + code;
			}
		}
	}
}
