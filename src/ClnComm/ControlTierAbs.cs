/*
 * Base class for the header and list controllers. It implements each IControlTier operation as a
 * no-op, so a derived controller overrides only the ones its screen supports. Derived classes must
 * supply three view hooks: clearing the screen, reading the key entity and building the header
 * entity. Server calls go through DealBiz, which reports failures itself and returns null, so
 * callers only test for null before reading the payload at index 2.
 */
using System;
using System.Windows.Forms;

using Renlera.Framework;

namespace Renlera.EMS3.ClnComm
{
	/// <summary>
	/// ControlTierAbs 控制层公共基类
	/// 控制层不提供的接口方法不做任何处理
	/// </summary>
	public abstract class ControlTierAbs : IControlTier
	{
		protected abstract void ClearViewData(BaseUserControl baseControl);
		protected abstract IDataEntity GetViewEntNo(BaseUserControl baseControl);
		protected abstract IDataEntity GetHeadEntity(BaseUserControl baseControl);

		/// <summary>
		/// 显示错误信息
		/// </summary>
		public void ShowErrorMessage(string message, BaseUserControl baseControl)
		{
			// The dialog is modal, so control returns only after the user presses OK.
			MessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// 调用数据中心, 失败时显示信息并返回 null
		/// </summary>
		protected object[] DealBiz(string method, int Ems3Type, object arg, BaseUserControl baseControl, string failMessage)
		{
			Object[] objArray = null;
			try
			{
				// The result array is read as [0] status (0 is success), [1] server message and
				// [2] payload.
				objArray = Renlera.Common.Mapping.DealBiz(method, Ems3Type, arg);
			}
			catch (System.Exception e)
			{
				// A thrown exception is treated as a connection failure, and its message is
				// appended to the prompt.
				ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
				return null;
			}
			// A non-zero status shows failMessage and the server message on two lines, and the
			// caller gets null instead of the array.
			if ((int)objArray[0] != 0)
			{
				ShowErrorMessage(failMessage + "\n" + objArray[1], baseControl);
				return null;
			}
			return objArray;
		}

		/// <summary>
		/// The defaults below do nothing, and the bool ones return false, so an operation a
		/// subclass does not override always reports failure.
		/// </summary>
		public virtual void Init(int Ems3Type, BaseUserControl baseControl) { }
		public virtual void ClearHead(BaseUserControl baseControl) { }
		public virtual bool BaKeyPress(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool BaKeyPressStat(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool Insert(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool Delete(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool ModKeyPress(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual void Update(int Ems3Type, BaseUserControl baseControl) { }
		public virtual void UpdateHead(int Ems3Type, BaseUserControl baseControl) { }
		public virtual bool MakeMessage(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool MakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag) { return false; }
		public virtual bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag) { return false; }
		public virtual bool BgKeyPress(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool BgInsert(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool BgDelete(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool BgModKeyPress(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual void BgUpdate(int Ems3Type, BaseUserControl baseControl) { }
		public virtual void BgUpdateHead(int Ems3Type, BaseUserControl baseControl) { }
		public virtual bool BgModDelete(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual void ClickListView(BaseUserControl baseControl) { }
		public virtual void ListInit(int Ems3Type, BaseUserControl baseControl) { }
		public virtual void FillSeqNo(int Ems3Type, BaseUserControl baseControl) { }
		public virtual void BgListInit(int Ems3Type, BaseUserControl baseControl) { }
		public virtual bool ShowCopyData(int Ems3Type, BaseUserControl baseControl) { return false; }
		public virtual bool SearchData(int Ems3Type, BaseUserControl baseControl) { return false; }
	}
}
