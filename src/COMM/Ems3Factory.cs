using Renlera.Framework;
using Renlera.EMS3.ClnComm;

using Renlera.EMS3.ControlTier.Fas;

namespace Renlera.EMS3.COMM
{
	/// <summary>
	/// Ems3Factory에 대한 요약 설명입니다.
	/// </summary>
	public class Ems3Factory
	{

		// Control Tier 객체 생성 Method
		// Message Type에 따른 객체 생성
		
		public static IControlTier getControlInstance(int Ems3Type)
		{
			IControlTier ctl = null;
			// Only 41, 42 and 43 map to a control tier. Any other value returns null, and
			// Ems3Proxy calls members on the result without a check.
			switch(Ems3Type)
			{
				// 2014.04.10 ems3.5 수출입실적
				case 41:
					ctl = new ControlTier.Fas.FasHeadControlTier();
					break;
				case 42:
					ctl = new ControlTier.Fas.FasImControlTier();
					break;
				case 43:
					ctl = new ControlTier.Fas.FasExControlTier();
					break;
				default:
					break;
			}
			return ctl;
		}
	}
}
