/*
 * Implements the list side of a screen, where rows are entered by sequence number. FillSeqNo asks
 * the server for the next number, BaKeyPress either loads an existing row for editing or starts a
 * new one, and ListInit reloads the whole list from the server. Saving, deleting and message
 * generation are declared abstract again, so each concrete list controller has to implement them
 * itself. The list is left read-only after both Init and ListInit.
 */
using System;
using System.Data;

using Renlera.Framework;
using Renlera.EMS3.COMM;
using Renlera.Common.ProductControl;

namespace Renlera.EMS3.ClnComm
{
	/// <summary>
	/// ListControlTierAbs 表体控制层基类
	/// </summary>
	public abstract class ListControlTierAbs : ControlTierAbs
	{
		protected abstract bool InsertDataTable(IDataEntity entity);
		protected abstract bool ValidModifyMark(IDataEntity entity);
		protected abstract DataRow GetDataArray(IDataEntity entity);
		protected abstract IDataEntity GetListEntity(BaseUserControl baseControl);
		protected abstract IDataEntity[] GetListArray(BaseUserControl baseControl);
		protected abstract IDataEntity[] GetListArray(BaseUserControl baseControl, string strFlag);
		protected abstract bool IsValidNo(IDataEntity entity);
		protected abstract void ClearText(BaseUserControl baseControl);
		protected abstract void ClearTextBox(BaseUserControl baseControl);
		protected abstract void DeleteDataTable(IDataEntity entity, BaseUserControl baseControl);
		protected abstract void FillListView(DataTable dataTable, BaseUserControl baseControl);
		protected abstract void FillTextBox(DataRow objectArray, BaseUserControl baseControl);
		protected abstract void InsertListView(IDataEntity entity, BaseUserControl baseControl);
		protected abstract void ModifyListView(IDataEntity entity, BaseUserControl baseControl);
		protected abstract void ReadOnlyList(BaseUserControl baseControl);
		protected abstract void SetFocusNo(BaseUserControl baseControl);
		protected abstract void SetModifyMark(BaseUserControl baseControl);
		protected abstract void SetModifyMod(BaseUserControl baseControl);
		protected abstract void SetModifyNew(BaseUserControl baseControl);
		protected abstract void ViewSeqNo(DataTable dataTable, BaseUserControl baseControl);

		/// <summary>
		/// Re-declaring these as abstract removes the no-op defaults inherited from ControlTierAbs.
		/// </summary>
		public abstract override bool Insert(int Ems3Type, BaseUserControl baseControl);
		public abstract override bool Delete(int Ems3Type, BaseUserControl baseControl);
		public abstract override bool BgInsert(int Ems3Type, BaseUserControl baseControl);
		public abstract override bool BgDelete(int Ems3Type, BaseUserControl baseControl);
		public abstract override bool MakeMessage(int Ems3Type, BaseUserControl baseControl);
		public abstract override bool MakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag);
		public abstract override bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl);
		public abstract override bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag);

		// 表头未建立前表体不可录入
		public override void Init(int Ems3Type, BaseUserControl baseControl)
		{
			ClearViewData(baseControl);
			ReadOnlyList(baseControl);
		}

		public override void BgListInit(int Ems3Type, BaseUserControl baseControl)
		{
			// This is the same as Init: the list is cleared and locked without reading from the
			// server.
			Init(Ems3Type, baseControl);
		}

		public override void ListInit(int Ems3Type, BaseUserControl baseControl)
		{
			ClearViewData(baseControl);
			Object[] objArray = DealBiz("SelectList", Ems3Type, GetListEntity(baseControl), baseControl, "读取表体数据失败");
			// A failed call or an empty result leaves the cleared list as it is.
			if (objArray != null && objArray[2] != null)
				FillListView((DataTable)objArray[2], baseControl);
			// ReadOnlyList runs in every case, including after a failed load.
			ReadOnlyList(baseControl);
		}

		public override void FillSeqNo(int Ems3Type, BaseUserControl baseControl)
		{
			// The inputs are cleared and the modify mark is set before the number is requested, so
			// they are reset even when the lookup fails.
			ClearText(baseControl);
			SetModifyMark(baseControl);
			DataTable iTable = GetListSeqNo(Ems3Type, baseControl);
			if (iTable != null)
				ViewSeqNo(iTable, baseControl);
		}

		/// <summary>
		/// 下一个序号 (无表体时为空)
		/// </summary>
		public DataTable GetListSeqNo(int Ems3Type, BaseUserControl baseControl)
		{
			Object[] objArray = DealBiz("GetSeqNo", Ems3Type, GetListEntity(baseControl), baseControl, "获取序号失败");
			// Returns null when the call failed and passes the payload through otherwise.
			return objArray == null ? null : (DataTable)objArray[2];
		}

		/// <summary>
		/// 输入序号回车: 已有的序号显示其数据, 否则为新增
		/// </summary>
		public override bool BaKeyPress(int Ems3Type, BaseUserControl baseControl)
		{
			IDataEntity listEntity = GetListEntity(baseControl);
			// IsValidNo decides whether the number matches an existing row; the method returns
			// true either way.
			if (IsValidNo(listEntity))
			{
				FillTextBox(GetDataArray(listEntity), baseControl);
				SetModifyMod(baseControl);
			}
			else
				SetModifyNew(baseControl);
			return true;
		}

		public override bool BgKeyPress(int Ems3Type, BaseUserControl baseControl)
		{
			return BaKeyPress(Ems3Type, baseControl);
		}

		/// <summary>
		/// 本次变更新增的数据 (处理标志 3) 可以直接删除, 其他的删除为撤销变更
		/// </summary>
		public bool ValidModifyMarkDelete(int Ems3Type, BaseUserControl baseControl)
		{
			DataRow dataRow = GetDataArray(GetListEntity(baseControl));
			// Column index 1 is compared as text; a null row gives false, as does any mark other
			// than "3".
			return dataRow != null && dataRow[1].ToString() == "3";
		}

		public void SetGModelReadOnly(ProductElementTextBox textBoxG_model)
		{
			// A ProductElementTextBox is passed where Switch_Control takes an scTextBox, so it
			// must derive from it; the box ends read-only, out of the tab order and grey.
			Ems3ClnComm.Switch_Control(textBoxG_model, false);
		}
	}
}
