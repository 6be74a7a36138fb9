/*
 * Reuses the inherited material detail control for finished products, changing only its three
 * serial-number captions.
 */
namespace Renlera.EMS3.UI.Fas
{
	//类说明：帐册分册成品表体, 与料件表体相同, 只改标签
	public class Ems3FasEx : Ems3FasIm
	{
		public Ems3FasEx()
		{
			this.labelG_no.Text = "成品序号";
			this.G_no.Text = "成品序号";
			this.textBoxG_no.Comment = "输入成品序号";
		}
	}
}
