/*
 * A WinForms input form for a fascicle change request, built on Ems3FasInput, that passes all data
 * work to Ems3Proxy with a section code. 41 is the header, which the other sections refresh
 * through BgUpdateHead(41). 42 and 43 are the two list sections, whose saves and deletes move
 * focus to ems3FasImMain and ems3FasExMain. Init resets the form to mode 3 with the header locked
 * except the fascicle number. An Enter in that field loads an existing header and renumbers both
 * lists. Modify switches iFasType to 4, so later Save, Delete and key presses take the mode-4
 * branches.
 */
namespace Renlera.EMS3.UI.Fas
{
    using Renlera.Common.SmartControl;
    using Renlera.EMS3.COMM;
    using Renlera.Framework;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Adds no controls of its own; the header, import and export panels it reaches through are
    /// inherited members.
    /// </summary>
    public class Ems3FasBgInput : Ems3FasInput
    {
        /// <summary>
        /// Only created and disposed here; nothing is added to it in this class.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// After setup, pressing keys in the fascicle number box goes to FasKeyPress, which is
        /// where an existing record gets loaded.
        /// </summary>
        public Ems3FasBgInput()
        {
            this.InitializeComponent();
            this.ems3FasHdMain.textBoxFascicle_no.KeyPress += new KeyPressEventHandler(this.FasKeyPress);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Resets the form to a blank mode-3 entry, and is called again after a successful delete
        /// or message build to clear the screen. The title, mode and section calls run before any
        /// field is touched.
        /// </summary>
        public override void Init()
        {
            base.Title = "帐册分册变更申请";
            base.iFasType = 3;
            this.SetCardInfo();
            Ems3Proxy proxy = new Ems3Proxy();
            // Clears the header and prepares both list sections before the field states are set
            // below.
            proxy.ClearHead(41, this);
            proxy.BgListInit(42, this);
            proxy.BgListInit(43, this);
            // Every header field is made non-editable first, so only the fields re-enabled
            // afterwards can be typed into.
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxTrade_code, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFascicle_no, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxTrade_name, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxTrade_mode, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_type, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxOwner_code, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxOwner_name, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_code, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxInput_date, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_date, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_name, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxContr_no, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxEnd_date, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxEms_appr_no, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxImg_items, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxExg_items, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxImg_amount, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxExg_amount, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxCorr_ems_no, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxProduct_ratio, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxNew_appr_date, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxCng_appr_date, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxInput_er, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFasImg_items, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFasExg_items, false);
            // The two fascicle item counts start at zero for a new record.
            this.ems3FasHdMain.textBoxFasImg_items.Text = "0";
            this.ems3FasHdMain.textBoxFasExg_items.Text = "0";
            // Declare type code "2" is set here and again after every header load in FasKeyPress
            // and Modify, so a loaded record does not keep another value.
            this.ems3FasHdMain.textBoxDeclare_type.Code = "2";
            // The fascicle number was locked in the loop above; turning it back on last leaves it
            // as the single editable header field, the entry point for FasKeyPress.
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFascicle_no, true);
            this.ShowPopMenu();
            this.IsEnablePrintButton();
            this.SetTfSpecial();
            // Clears search mode, so Modify takes its reset branch unless Init(object[]) sets it
            // again.
            base.isSearch = false;
        }

        /// <summary>
        /// Opens a record from a search. It runs Init first so nothing from an earlier record
        /// stays, then fills the keys from Parameter. Slots: 0 type, 1 focus, 2 and 3 the two
        /// numbers, 4 the trade code, 5 the table name.
        /// </summary>
        public override void Init(object[] Parameter)
        {
            this.Init();
            if (Parameter != null)
            {
                if (Parameter.Length > 0)
                {
                    int iFasType = Convert.ToInt32(Parameter[0].ToString());
                    int iFasFocus = Convert.ToInt32(Parameter[1].ToString());
                    this.ems3FasHdMain.textBoxCop_ems_no.Text = Parameter[2].ToString();
                    this.ems3FasHdMain.textBoxEms_no.Text = Parameter[3].ToString();
                    this.ems3FasHdMain.textBoxTrade_code.Text = Parameter[4].ToString();
                    // tableName points SearchData and the list loads at the table named by the
                    // caller, and is set back to "Pre" once they finish.
                    base.tableName = Parameter[5].ToString();
                    Ems3Proxy proxy = new Ems3Proxy();
                    if (proxy.SearchData(41, this))
                    {
                        base.Title = "帐册分册查询数据";
                        // Only a focus value of 12 keeps the parameters and turns on the modify
                        // button. Modify later replays exactly these slots.
                        if (iFasFocus == 12)
                        {
                            base.isSearch = true;
                            base.Parameter = Parameter;
                            base.toolBarButtonMod.Enabled = true;
                        }
                        this.IsEnablePrintButton();
                    }
                    proxy.ListInit(42, this);
                    proxy.ListInit(43, this);
                    // Restored after both lists are loaded, so later proxy calls in this form read
                    // the "Pre" table again.
                    base.tableName = "Pre";
                }
            }
        }

        /// <summary>
        /// Acts on Enter from an editable box. It also needs a fascicle number, or else both the
        /// copy and main numbers. The header section in mode 3 loads through BgKeyPress, in mode 4
        /// through BgModKeyPress. The list sections use BgKeyPress in both modes.
        /// </summary>
        public override void FasKeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar == (char)Ems3Keys.Enter) && !((scTextBox) sender).ReadOnly) && ((this.ems3FasHdMain.textBoxFascicle_no.Text != "") || ((this.ems3FasHdMain.textBoxCop_ems_no.Text != "") && (this.ems3FasHdMain.textBoxEms_no.Text != ""))))
            {
                Ems3Proxy proxy = new Ems3Proxy();
                switch (base.iFasType)
                {
                    case 3:
                        if (base.iFasFocus == 41)
                        {
                            // Only a successful header load reloads and renumbers both lists; a
                            // failed load leaves them as they were.
                            if (proxy.BgKeyPress(41, this))
                            {
                                this.ems3FasHdMain.textBoxDeclare_type.Code = "2";
                                proxy.ListInit(42, this);
                                proxy.FillSeqNo(42, this);
                                proxy.ListInit(43, this);
                                proxy.FillSeqNo(43, this);
                            }
                        }
                        else if (base.iFasFocus == 42)
                        {
                            proxy.BgKeyPress(42, this);
                        }
                        else if (base.iFasFocus == 43)
                        {
                            proxy.BgKeyPress(43, this);
                        }
                        break;

                    case 4:
                        if (base.iFasFocus == 41)
                        {
                            if (proxy.BgModKeyPress(41, this))
                            {
                                this.ems3FasHdMain.textBoxDeclare_type.Code = "2";
                                proxy.ListInit(42, this);
                                proxy.FillSeqNo(42, this);
                                proxy.ListInit(43, this);
                                proxy.FillSeqNo(43, this);
                            }
                        }
                        else if (base.iFasFocus == 42)
                        {
                            proxy.BgKeyPress(42, this);
                        }
                        else if (base.iFasFocus == 43)
                        {
                            proxy.BgKeyPress(43, this);
                        }
                        break;
                }
            }
            // Runs on every key press, not only Enter, so the popup menu and print button follow
            // the current state.
            this.ShowPopMenu();
            this.IsEnablePrintButton();
        }

        /// <summary>
        /// Nothing happens unless the save button is enabled. In mode 3 each section is inserted;
        /// an insert into 42 or 43 also updates the header. In mode 4 the header is updated in
        /// place instead of inserted.
        /// </summary>
        public override void Save()
        {
            if (base.toolBarButtonSav.Enabled)
            {
                Ems3Proxy proxy = new Ems3Proxy();
                if (base.iFasType == 3)
                {
                    switch (base.iFasFocus)
                    {
                        case 41:
                            proxy.BgInsert(41, this);
                            break;

                        case 42:
                            if (proxy.BgInsert(42, this))
                            {
                                proxy.BgUpdateHead(41, this);
                            }
                            break;

                        case 43:
                            if (proxy.BgInsert(43, this))
                            {
                                proxy.BgUpdateHead(41, this);
                            }
                            break;
                    }
                }
                else if (base.iFasType == 4)
                {
                    switch (base.iFasFocus)
                    {
                        case 41:
                            proxy.BgUpdate(41, this);
                            return;

                        case 42:
                            if (proxy.BgInsert(42, this))
                            {
                                proxy.BgUpdateHead(41, this);
                                this.ems3FasImMain.textBoxG_no.Focus();
                            }
                            return;

                        // Mode 4 with focus 43 leaves the switch and runs the insert below; any
                        // other focus has already returned.
                        case 43:
                            break;

                        default:
                            return;
                    }
                    if (proxy.BgInsert(43, this))
                    {
                        proxy.BgUpdateHead(41, this);
                        this.ems3FasExMain.textBoxG_no.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The header delete depends on the mode: BgDelete in mode 3, BgModDelete in mode 4. Either
        /// success resets the form through Init. List deletes work the same in both modes and
        /// refresh the header.
        /// </summary>
        public override void Delete()
        {
            if (base.toolBarButtonDel.Enabled)
            {
                Ems3Proxy proxy = new Ems3Proxy();
                switch (base.iFasFocus)
                {
                    case 41:
                        if (base.iFasType == 3)
                        {
                            if (proxy.BgDelete(41, this))
                            {
                                this.Init();
                            }
                        }
                        else if ((base.iFasType == 4) && proxy.BgModDelete(41, this))
                        {
                            this.Init();
                        }
                        break;

                    case 42:
                        if (proxy.BgDelete(42, this))
                        {
                            proxy.BgUpdateHead(41, this);
                            this.ems3FasImMain.textBoxG_no.Focus();
                        }
                        break;

                    case 43:
                        if (proxy.BgDelete(43, this))
                        {
                            proxy.BgUpdateHead(41, this);
                            this.ems3FasExMain.textBoxG_no.Focus();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// With a stored search, it reloads the header from the saved Parameter through the loader
        /// that matches the stored type. On success it renumbers both lists and leaves search mode.
        /// Without a stored search, it just resets through Init.
        /// </summary>
        public override void Modify()
        {
            if (base.toolBarButtonMod.Enabled)
            {
                Ems3Proxy proxy = new Ems3Proxy();
                if (base.isSearch)
                {
                    // Parameter is only stored when Init(object[]) received focus 12, which is
                    // also what turns on the modify button checked above.
                    if (base.Parameter.Length > 0)
                    {
                        int iFasType = Convert.ToInt32(base.Parameter[0].ToString());
                        int iFasFocus = Convert.ToInt32(base.Parameter[1].ToString());
                        this.ems3FasHdMain.textBoxCop_ems_no.Text = base.Parameter[2].ToString();
                        this.ems3FasHdMain.textBoxEms_no.Text = base.Parameter[3].ToString();
                        this.ems3FasHdMain.textBoxTrade_code.Text = base.Parameter[4].ToString();
                        this.ems3FasHdMain.textBoxDeclare_type.Code = "2";
                        if ((iFasType == 3) && proxy.BgKeyPress(41, this))
                        {
                            base.Title = "帐册分册变更修改";
                            this.ems3FasHdMain.textBoxDeclare_type.Code = "2";
                            proxy.ListInit(42, this);
                            proxy.FillSeqNo(42, this);
                            proxy.ListInit(43, this);
                            proxy.FillSeqNo(43, this);
                            base.isSearch = false;
                        }
                        if ((iFasType == 4) && proxy.BgModKeyPress(41, this))
                        {
                            base.Title = "帐册分册变更修改";
                            this.ems3FasHdMain.textBoxDeclare_type.Code = "2";
                            proxy.ListInit(42, this);
                            proxy.FillSeqNo(42, this);
                            proxy.ListInit(43, this);
                            proxy.FillSeqNo(43, this);
                            base.isSearch = false;
                        }
                    }
                }
                else
                {
                    this.Init();
                }
                // Runs whether or not the reload worked, so the form always ends in mode 4 and
                // later actions take the mode-4 branches.
                this.ShowPopMenu();
                base.iOperType = 4;
                base.iFasType = 4;
                base.Title = "帐册分册变更修改";
                this.IsEnablePrintButton();
            }
        }

        /// <summary>
        /// The No button is the default, so pressing Enter on the prompt cancels. Any answer other
        /// than No builds the message for the header, and success resets the form.
        /// </summary>
        public override void MakeMessage()
        {
            if (base.toolBarButtonDcl.Enabled && (MessageBox.Show("是否要生成报文？", "提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No))
            {
                Ems3Proxy proxy = new Ems3Proxy();
                if (proxy.BgMakeMessage(41, this))
                {
                    this.Init();
                }
            }
        }

        /// <summary>
        /// With focus on 42 or 43, passes that code to BgMakeMessage; with focus on 41, nothing is
        /// called.
        /// </summary>
        public override void MulDelete()
        {
            if (base.toolBarButtonDel.Enabled)
            {
                Ems3Proxy proxy = new Ems3Proxy();
                switch (base.iFasFocus)
                {
                    case 42:
                        proxy.BgMakeMessage(42, this);
                        break;

                    case 43:
                        proxy.BgMakeMessage(43, this);
                        break;
                }
            }
        }

        /// <summary>
        /// Same as the overload above, but passes strFlag through to BgMakeMessage.
        /// </summary>
        public override void MulDelete(string strFlag)
        {
            if (base.toolBarButtonDel.Enabled)
            {
                Ems3Proxy proxy = new Ems3Proxy();
                switch (base.iFasFocus)
                {
                    case 42:
                        proxy.BgMakeMessage(42, this, strFlag);
                        break;

                    case 43:
                        proxy.BgMakeMessage(43, this, strFlag);
                        break;
                }
            }
        }
    }
}
