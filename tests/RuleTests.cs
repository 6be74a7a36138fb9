/*
 * Checks the field rules for fascicle heads and export items, and the full-width to half-width
 * conversion of values sent to the server.
 */
using System.Data;
using Renlera.EMS3.COMM;
using Renlera.EMS3.DataTier.Fas;
using Xunit;

namespace Ems3Fas.Tests
{
	/// <summary>数据检验与送往服务器的值</summary>
	public class RuleTests
	{
		[Theory]
		[InlineData("", "E53010000001", "5301", "Cop_ems_no")]
		[InlineData("FAS-1", "", "5301", "Ems_no")]
		[InlineData("FAS-1", "E53010000001", " ", "I_e_port")]
		[InlineData("FAS-1", "E53010000001", "5301", "")]
		public void HeadNeedsItsNumbersAndCustoms(string copEmsNo, string emsNo, string port, string field)
		{
			FasHeadEntity head = new FasHeadEntity();
			head.Cop_ems_no = copEmsNo;
			head.Ems_no = emsNo;
			head.I_e_port = port;
			// Index zero of the validData result names the first failing field, or is empty when
			// all pass; a port of a single space fails like an empty one.
			Assert.Equal(field, ValidBase.validData(41, head.FasHeadDataTable, "1")[0]);
		}

		[Theory]
		[InlineData("", "1", "3", "G_no")]
		[InlineData("1.5", "1", "3", "G_no")]
		[InlineData("2", "", "3", "Qty")]
		[InlineData("2", "1a", "3", "Qty")]
		[InlineData("2", "1.5", "", "Modify_mark")]
		[InlineData("2", "1.5", "3", "")]
		public void ItemNeedsWholeNumberQuantityAndMark(string gNo, string qty, string mark, string field)
		{
			FasListExgEntity item = new FasListExgEntity();
			item.G_no = gNo;
			item.Qty = qty;
			item.Modify_mark = mark;
			// G_no must be a whole number, so 1.5 fails, while Qty 1.5 passes and only 1a fails.
			Assert.Equal(field, ValidBase.validData(43, item.FasExgDataTable, "1")[0]);
		}

		[Fact]
		public void FullWidthValuesGoHalfWidthToTheServer()
		{
			// Full-width letters and digits become ASCII, and the leading ideographic space and
			// trailing space are dropped.
			Assert.Equal("E53010000001", CommMethod.emb2Chs("　Ｅ５３０１００００００１ "));
		}
	}
}
