// 替代 Renlera.Common.ProductControl (Renlera 的商品控件库, 不可获得): 只含本模块调用的成员,
// 设计器属性为普通属性.
using Renlera.Common.SmartControl;

namespace Renlera.Common.ProductControl
{
	public enum ProductTable
	{
		BillOfLading
	}

	public enum ProductElementOperType
	{
		W
	}

	/// <summary>商品名称输入框</summary>
	public class ProductNameTextBox : scTextBox
	{
		public object Couple { get; set; }
		public bool IsStandardized { get; set; }
		public bool Prompt { get; set; }
		public ProductTable SourceTable { get; set; }
	}

	/// <summary>规格型号 (申报要素) 输入框, 属于商品编码 ProductNo 与名称 GName</summary>
	public class ProductElementTextBox : scTextBox
	{
		public string ProductNo { get; set; }
		public string GName { get; set; }
		public bool IsStandardDeclare { get; set; }
		public ProductElementOperType OperType { get; set; }
	}

	/// <summary>商品编码输入框</summary>
	public class ProductCodeTextBox : scNumberTextBox
	{
		public string ClassifyFlag { get; set; }
		public bool IsStandardized { get; set; }
		public int MinCodeLen { get; set; }
		public ProductTable SourceTable { get; set; }
	}
}
