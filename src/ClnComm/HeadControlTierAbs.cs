/*
 * Implements the header side of a screen on top of the view hooks its subclasses supply. Loading,
 * checking, saving, deleting, copying and message generation go through DealBiz, and successful
 * inserts and loads move the toolbar into a state from the class summary. Many operations are
 * shared: the Update variants reuse BgInsert, both delete variants reuse Delete, and BgKeyPress
 * and BgModKeyPress end in ModKeyPress. Saving through BgInsert calls the server's Update method,
 * not Insert, and a null header entity from the subclass aborts a save before any server call.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Renlera.Framework;
using Renlera.EMS3.COMM;

namespace Renlera.EMS3.ClnComm
{
	/// <summary>
	/// HeadControlTierAbs 表头控制层基类
	/// 控制按钮状态: 1 初始, 8 取得帐册, 4 已保存或已读取, 6 查询打开
	/// </summary>
	public abstract class HeadControlTierAbs : ControlTierAbs
	{
		protected abstract void ControlToolBar(int type, BaseUserControl baseControl);
		protected abstract string GetTypeInfo();
		protected abstract bool IsSearch(BaseUserControl baseControl);
		protected abstract void SetSearchShow(BaseUserControl baseControl);
		protected abstract void FillEntNo(BaseUserControl baseControl);
		protected abstract void SetFocusEntNo(BaseUserControl baseControl);
		protected abstract void SetEntNoRead(BaseUserControl baseControl);
		protected abstract void SetFocusNext(BaseUserControl baseControl);
		protected abstract void FillHead(DataTable dataTable, BaseUserControl baseControl);
		protected abstract void ReadOnly(BaseUserControl baseControl);
		public abstract Hashtable GetMakeMessageInfo(BaseUserControl baseControl);
		public abstract Hashtable BgGetMakeMessageInfo(BaseUserControl baseControl);

		public override void Init(int Ems3Type, BaseUserControl baseControl)
		{
			ClearViewData(baseControl);
			if (IsSearch(baseControl))
				SetSearchShow(baseControl);
			else
				FillEntNo(baseControl);
			ControlToolBar(1, baseControl);
		}

		public override void ClearHead(BaseUserControl baseControl)
		{
			ClearViewData(baseControl);
			ControlToolBar(1, baseControl);
			SetFocusEntNo(baseControl);
		}

		/// <summary>
		/// 检查企业内部编号与帐册号: 1 可用, -1 帐册未审批, -2 帐册不存在, -3 企业内部编号已使用
		/// </summary>
		public int IsValidEntNo(int Ems3Type, BaseUserControl baseControl)
		{
			Object[] objArray = DealBiz("IsValidEntNo", Ems3Type, GetViewEntNo(baseControl), baseControl, GetTypeInfo() + "检查帐册失败");
			// A return of 0 means the call failed and its error was already shown; otherwise the
			// server value is returned unchanged.
			return objArray == null ? 0 : (int)objArray[2];
		}

		public override bool Insert(int Ems3Type, BaseUserControl baseControl)
		{
			IDataEntity headEntity = GetHeadEntity(baseControl);
			if (headEntity == null)
				return false;
			Object[] objArray = DealBiz("Insert", Ems3Type, headEntity, baseControl, GetTypeInfo() + "保存表头数据失败");
			if (objArray == null)
				return false;
			// Any non-zero payload is reported with the code -3 message, whatever its actual
			// value.
			if ((int)objArray[2] != 0)
			{
				ShowErrorMessage(GetTypeInfo() + CommMethod.GetErrorMessage(-3), baseControl);
				return false;
			}
			// State 4 is set only after a successful save, so on failure the toolbar keeps its
			// earlier state.
			ControlToolBar(4, baseControl);
			SetFocusNext(baseControl);
			return true;
		}

		// 保存表头 (表体修改后更新项数时也用)
		private bool SaveHead(int Ems3Type, BaseUserControl baseControl)
		{
			IDataEntity headEntity = GetHeadEntity(baseControl);
			return headEntity != null
				&& DealBiz("Update", Ems3Type, headEntity, baseControl, GetTypeInfo() + "保存表头数据失败") != null;
		}

		/// <summary>
		/// Unlike Insert, no payload check is made here; any non-null DealBiz result counts as
		/// success.
		/// </summary>
		public override bool BgInsert(int Ems3Type, BaseUserControl baseControl)
		{
			if (!SaveHead(Ems3Type, baseControl))
				return false;
			ControlToolBar(4, baseControl);
			SetFocusNext(baseControl);
			return true;
		}

		public override void Update(int Ems3Type, BaseUserControl baseControl)
		{
			// This goes through BgInsert, so a successful update also sets state 4 and moves the
			// focus.
			BgInsert(Ems3Type, baseControl);
		}

		public override void BgUpdate(int Ems3Type, BaseUserControl baseControl)
		{
			BgInsert(Ems3Type, baseControl);
		}

		public override void UpdateHead(int Ems3Type, BaseUserControl baseControl)
		{
			// This only saves; the toolbar and focus are left as they are, and a failure is
			// reported only by DealBiz.
			SaveHead(Ems3Type, baseControl);
		}

		public override void BgUpdateHead(int Ems3Type, BaseUserControl baseControl)
		{
			SaveHead(Ems3Type, baseControl);
		}

		public override bool Delete(int Ems3Type, BaseUserControl baseControl)
		{
			// Answering No cancels before any server call is made.
			if (MessageBox.Show("确认要删除数据", "删除数据",
				MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
				return false;
			return DealBiz("Delete", Ems3Type, GetViewEntNo(baseControl), baseControl, GetTypeInfo() + "删除数据失败") != null;
		}

		public override bool BgDelete(int Ems3Type, BaseUserControl baseControl)
		{
			return Delete(Ems3Type, baseControl);
		}

		public override bool BgModDelete(int Ems3Type, BaseUserControl baseControl)
		{
			return Delete(Ems3Type, baseControl);
		}

		// 读取表头 (TableName 为 Pre 或 Cur), 无数据时提示
		private DataTable SelectHead(int Ems3Type, BaseUserControl baseControl)
		{
			Object[] objArray = DealBiz("Select", Ems3Type, GetViewEntNo(baseControl), baseControl, GetTypeInfo() + "读取表头数据失败");
			// A failed call and a missing record both give null, but only the missing case shows
			// the not-found prompt and returns focus to the key field.
			if (objArray != null && objArray[2] == null)
			{
				ShowErrorMessage(GetTypeInfo() + "没有找到该数据", baseControl);
				SetFocusEntNo(baseControl);
			}
			return objArray == null ? null : (DataTable)objArray[2];
		}

		// 读取的数据可修改, 关键字段只读
		public override bool ModKeyPress(int Ems3Type, BaseUserControl baseControl)
		{
			DataTable dataTable = SelectHead(Ems3Type, baseControl);
			if (dataTable == null)
				return false;
			ClearViewData(baseControl);
			FillHead(dataTable, baseControl);
			SetEntNoRead(baseControl);
			ControlToolBar(4, baseControl);
			return true;
		}

		public override bool BgModKeyPress(int Ems3Type, BaseUserControl baseControl)
		{
			return ModKeyPress(Ems3Type, baseControl);
		}

		/// <summary>
		/// 以审批通过的分册开始变更
		/// </summary>
		public override bool BgKeyPress(int Ems3Type, BaseUserControl baseControl)
		{
			Object[] objArray = DealBiz("CopyData", Ems3Type, GetViewEntNo(baseControl), baseControl, GetTypeInfo() + "读取数据失败");
			if (objArray == null)
				return false;
			// Only 1 allows the change. The values -1, -2 and -3 show their GetErrorMessage text,
			// and any other code shows the generic text with the number.
			if ((int)objArray[2] != 1)
			{
				ShowErrorMessage(CommMethod.GetErrorMessage((int)objArray[2]), baseControl);
				return false;
			}
			// After a successful copy, the record is loaded with a second server call through
			// ModKeyPress.
			return ModKeyPress(Ems3Type, baseControl);
		}

		public override bool SearchData(int Ems3Type, BaseUserControl baseControl)
		{
			DataTable dataTable = SelectHead(Ems3Type, baseControl);
			if (dataTable == null)
				return false;
			// Unlike ModKeyPress, the screen is not cleared first, and it ends read-only in state
			// 6.
			FillHead(dataTable, baseControl);
			ReadOnly(baseControl);
			ControlToolBar(6, baseControl);
			return true;
		}

		public override bool MakeMessage(int Ems3Type, BaseUserControl baseControl)
		{
			// The two variants differ only in which subclass hook builds the message parameters.
			return SendMessage(Ems3Type, GetMakeMessageInfo(baseControl), baseControl);
		}

		public override bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl)
		{
			return SendMessage(Ems3Type, BgGetMakeMessageInfo(baseControl), baseControl);
		}

		private bool SendMessage(int Ems3Type, Hashtable messageInfo, BaseUserControl baseControl)
		{
			Object[] objArray = DealBiz("MakeMessage", Ems3Type, messageInfo, baseControl, GetTypeInfo() + "生成报文失败");
			if (objArray == null)
				return false;
			// On success, the server message at index 1 is shown to the user.
			MessageBox.Show(GetTypeInfo() + "报文已生成\n" + objArray[1], "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}
	}
}
