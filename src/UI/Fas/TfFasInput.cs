/*
 * Specializes the inherited input form from Ems3FasInput in the same way: the constructor sets a
 * type value of 2, both page-movement overrides pick a focus target from iFasFocus, and
 * SetTfSpecial takes a third inherited control off the form.
 */
#region using

using System.ComponentModel;
using System.Windows.Forms;
using System.EnterpriseServices;
using System.Data.SqlClient;
using Renlera.EMS3.Comm;
using Renlera.EMS3.UI.Fas;
using Renlera.EMS3.UI;
#endregion

namespace Renlera.EMS3.UI.Fas
{
	/// <summary>TfFasInput 的摘要描述</summary>
	public class TfFasInput : Renlera.EMS3.UI.Fas.Ems3FasInput
	{
		/// <summary> 必須的設計工具變數。 </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 主要進入點 </summary>
		public TfFasInput()
		{
			// Windows Form 設計工具支援
			InitializeComponent();
			// Assigned after the designer setup, so this is the field's value when construction
			// ends.
			iIC_Ems_Type = 2;
		}

		/// <summary> 清除任何使用中的資源。 </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary> 此為 Windows Form 設計工具支援所必須的方法。</summary>
		/// <summary>
		/// 此為在設計工具中支援所需之反射方法 - 請勿修改
		/// 這個方法的內容。 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary> 上一頁</summary>
		public override void movePre()
		{
			if (iFasFocus != 0)
			{
				switch(iFasFocus)
				{
					case 41:
						ems3FasImMain.Focus();
						break;
					case 42:
						ems3FasHdMain.Focus();
						break;
				}
			}
		}
		/// <summary> 下一頁</summary>
		public override void moveNext()
		{
			if (iFasFocus != 0)
			{
				// Same mapping in both directions: 41 goes to ems3FasImMain and 42 to
				// ems3FasHdMain, and other values do nothing.
				switch(iFasFocus)
				{
					case 41:
						ems3FasImMain.Focus();
						break;
					case 42:
						ems3FasHdMain.Focus();
						break;
				}
			}
		}
		public override void SetTfSpecial()
		{
			// Removal does not dispose the control; it only leaves this form's Controls
			// collection.
			this.Controls.Remove( this.ems3FasExMain );
		}
	}
}
