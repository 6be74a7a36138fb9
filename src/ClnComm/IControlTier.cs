/*
 * Defines the operations a screen can ask of its controller. Each operation receives the screen
 * control, and most also receive the Ems3Type value that is passed on to the server.
 * ControlTierAbs implements all of them as no-ops, and HeadControlTierAbs and ListControlTierAbs
 * override the header and list subsets.
 */
using Renlera.Framework;

namespace Renlera.EMS3.ClnComm
{
	/// <summary>
	/// 控制层接口: Ems3Proxy 通过 Ems3Factory 生成的控制层调用
	/// </summary>
	public interface IControlTier
	{
		void Init(int Ems3Type, BaseUserControl baseControl);
		void ClearHead(BaseUserControl baseControl);
		bool BaKeyPress(int Ems3Type, BaseUserControl baseControl);
		bool BaKeyPressStat(int Ems3Type, BaseUserControl baseControl);
		bool Insert(int Ems3Type, BaseUserControl baseControl);
		bool Delete(int Ems3Type, BaseUserControl baseControl);
		bool ModKeyPress(int Ems3Type, BaseUserControl baseControl);
		void Update(int Ems3Type, BaseUserControl baseControl);
		void UpdateHead(int Ems3Type, BaseUserControl baseControl);
		bool MakeMessage(int Ems3Type, BaseUserControl baseControl);
		/// <summary>
		/// HeadControlTierAbs does not override the strFlag overloads, so on header controllers
		/// they return false.
		/// </summary>
		bool MakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag);
		bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl);
		bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag);
		bool BgKeyPress(int Ems3Type, BaseUserControl baseControl);
		bool BgInsert(int Ems3Type, BaseUserControl baseControl);
		bool BgDelete(int Ems3Type, BaseUserControl baseControl);
		bool BgModKeyPress(int Ems3Type, BaseUserControl baseControl);
		void BgUpdate(int Ems3Type, BaseUserControl baseControl);
		void BgUpdateHead(int Ems3Type, BaseUserControl baseControl);
		bool BgModDelete(int Ems3Type, BaseUserControl baseControl);
		/// <summary>
		/// ClickListView takes no Ems3Type argument; like ClearHead, it acts on the screen alone.
		/// </summary>
		void ClickListView(BaseUserControl baseControl);
		void ListInit(int Ems3Type, BaseUserControl baseControl);
		void FillSeqNo(int Ems3Type, BaseUserControl baseControl);
		void BgListInit(int Ems3Type, BaseUserControl baseControl);
		bool ShowCopyData(int Ems3Type, BaseUserControl baseControl);
		bool SearchData(int Ems3Type, BaseUserControl baseControl);
	}
}
