/*
 * Screen for changing another user's role, driven by HandleKeys through stages tracked by
 * IsDetailObtained and IsChangeCompleted. Enter on the ID field runs GetUserDetail, which looks
 * the user up and shows the detail panel only if CanChangeRole finds the current user's highest
 * menu letter above the target's. Pressing the shown menu letter opens OptionSelection with the
 * current user's roles; on the next activation SetupForm takes the chosen role from
 * DataCache.LastSelectedRole into newRoleCode. A further Enter sends the change through
 * ChangeRoleAndMoveOn and leaves the screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Input;
using VelreNexUtilities;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.Settings;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Admin
{

    public class ChangeUser : BaseControl,IHandleKeys
    {
        private const string HDR_PAGE_NUM = "20";
        private bool IsDetailObtained;
        private bool IsChangeCompleted;

        #region Constructor

        public ChangeUser()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        protected override void OnActivate(PageActivateEventArgs e)
        {
            OnScreenOpened(null, HDR_PAGE_NUM, true);
            SetupForm();
        }
           #endregion

        #region Private Methods
        /// <summary>
        /// These fields are shared between methods: changeRoleName is set by CanChangeRole and
        /// shown by GetUserDetail, changeRoleCode holds the looked-up user's current role, and
        /// newRoleCode holds the role picked in OptionSelection and is sent by ChangeRoleAndMoveOn.
        /// </summary>
        string changeRoleName = string.Empty;
        string changeRoleCode = string.Empty;
        string newRoleCode = string.Empty;

        /// <summary>
        /// Setup the form
        /// </summary>
        private void SetupForm() 
        {
            lblCountryCode.Text = Config.CurrentDevice.Country.CountryId;
            if (DataCache.LastSelectedRole != null)
            {
                lblMenuOption.Text = DataCache.LastSelectedRole.MenuCode;
                lblRole.Text = DataCache.LastSelectedRole.Name;
                newRoleCode = DataCache.LastSelectedRole.Code;
                // The selection is consumed once: clearing the cache stops a later activation from
                // applying the same role selection again.
                DataCache.LastSelectedRole = null;
            }


            

            
        }

        /// <summary>
        /// Gets the user detail.
        /// </summary>
        private void GetUserDetail()
        {
            try
            {
                string currentUser=Settings.CurrentUser.UserId;
                // Called before CanChangeRole, which reads Settings.CurrentUser.AssignedRoleList
                // to find the current user's highest menu letter.
                Settings.CurrentUser.GetRoles(Config.CurrentDevice.Country.CountryId, currentUser);
                User u = User.LookupUser(lblCountryCode.Text, txtUserId.Text.Trim());
                changeRoleCode = u.CurrentRoleCode;
                //Check if the role can be changed

                if (CanChangeRole(changeRoleCode) == true)
                {
                    IsDetailObtained = true;
                    panDetail.Visible = true;
                    this.Focus();
                }

                else
                {
                    txtUserId.Text=string.Empty;
                    // Caught by this method's own handler below, so the refusal is shown through
                    // WM5PearlError.ShowError and IsDetailObtained stays false.
                    throw new ChangeUserRoleException("You cannot change roles for this user", null);
                }
                lblUserFullName.Text = CommonFunctions.ConvertName(u.FullName);
                lblUserId.Text = "ID: " + u.UserId;
                // Shows the target's menu letter; HandleKeys later accepts only this key to open
                // role selection.
                lblMenuOption.Text = changeRoleCode.Substring(2, 1);
                // Empty unless one of the current user's own roles has exactly the target's role
                // code.
                lblRole.Text = changeRoleName;
                panDetail.Visible = true;

            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                return;
            }
        }


        /// <summary>
        /// Chnages the role and goes back to defalt
        /// </summary>
        private void ChangeRoleAndMoveOn()
        {
            try
            {

                User.ChangeRole(lblCountryCode.Text, txtUserId.Text.Trim(), newRoleCode);
                // Set only after ChangeRole returns; if it throws, the flag stays false and a
                // later Enter tries the change again.
                IsChangeCompleted = true;
                NavigationParameters np = new NavigationParameters();
                NavigateTo(np);
                this.Dispose();
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                return;
            }

        }
       

        /// <summary>
        /// Checks whether the new role can be assigned to the user.
        /// </summary>
        /// <param name="changeRoleCode"></param>
        /// <returns></returns>
        private bool CanChangeRole(string changeRoleCode)
        {
            // Grants the change only when the current user's highest menu letter, compared
            // ordinally, is strictly above the target's. With assigned codes whose third
            // characters are B and D and a target letter C, the result is true; a target letter of
            // D or E gives false.
            string user_menu = string.Empty;
            string change_menu = string.Empty;
            
            // This runs outside the try block, so a target code shorter than three characters
            // throws to GetUserDetail, which shows the error.
            change_menu = changeRoleCode.Substring(2,1);
            try
            {
                List<WM5PearlClassLibrary.Role> r = Settings.CurrentUser.AssignedRoleList;
                changeRoleName = string.Empty;

                //Find Highest role 
                for (int i = 0; i < r.Count; i++)
                {
                    Role  newrole = r[i];
                    // Roles without a code are skipped; a code shorter than three characters
                    // throws, is shown, and makes the method return false.
                    if (newrole.Code != null)
                    {
                        string role_menu = newrole.Code.Substring(2, 1);
                        if (user_menu == "" || string.CompareOrdinal(role_menu, user_menu) > 0)
                            user_menu = role_menu;
                        if (newrole.Code == changeRoleCode)
                        {
                            changeRoleName = newrole.Name;
                        
                        }
                    }
                }

                // If no assigned role has a code, the current user cannot change any role.
                if (user_menu == "")
                    return false;

                char[] user_menu_split = user_menu.ToCharArray();
                char[] change_menu_split = change_menu.ToCharArray();

                if (user_menu_split[0] <= change_menu_split[0])
                    return false;
                else return true;
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                return false;
            }
           
        }

        #endregion


        #region IHandleKeys Members

        /// <summary>
        /// HandleKeys
        /// </summary>
        /// <param name="e"></param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            // The back key ends the screen at any stage and consumes the key.
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                this.Dispose();
                return;
            }

            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                // Enter moves through the stages: lookup first, then the role change, and once the
                // change is completed it goes back.
                if (IsDetailObtained)
                {
                    if (IsChangeCompleted)
                    {
                        GoBack();
                        this.Dispose();
                        return;
                    }
                    ChangeRoleAndMoveOn();

                    
                }
                else
                {
                    // If we have reached here that means the user ID is entered.
                    GetUserDetail();
                }
                return;
            }

            if (IsDetailObtained)
            {
                //Only the menu option letter is accepted, so eat any other key press
               if (e.KeyChar.ToString().ToUpper() != lblMenuOption.Text)
                {
                    e.Handled = true;
                }
                else
                {

                    // Role choices come from the current user's own assigned roles; the picked
                    // role returns through DataCache.LastSelectedRole to SetupForm.
                    MenuOption mo = new RoleOption(Settings.CurrentUser.AssignedRoleList.ToArray(),null);
                    NavigationParameters np = new NavigationParameters();
                    np.DestinationControl = typeof(OptionSelection);
                    np.MenuOption = mo;
                    NavigateTo(np);
                }

            }
        }
        #endregion

        #region Private Data members

        private System.ComponentModel.IContainer components;
        private PearlUserControls.Display.ScalingPictureBox picChange;
        private Label lblTitle;
        private PearlUserControls.Display.DottedLineBox dotted1;
        private Label lblAgent;
        private PearlUserControls.Input.NumericTextBox txtUserId;
        private PearlUserControls.Display.DottedLineBox dotted2;
        private Label lblUserFullName;
        private Label lblUserId;
        private PearlUserControls.Display.DottedLineBox dotted3;
        private Label lblRoleText;
        private PearlUserControls.Display.DottedLineBox dotted4;
        private Label lblMenuOption;
        private Label lblRole;
        private Panel panDetail;
        private Panel panHeader;
        private Label lblCountryCode;
        private Label lblMessage;
        #endregion


        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picChange = new PearlUserControls.Display.ScalingPictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dotted1 = new PearlUserControls.Display.DottedLineBox();
            this.lblAgent = new System.Windows.Forms.Label();
            this.txtUserId = new PearlUserControls.Input.NumericTextBox();
            this.dotted2 = new PearlUserControls.Display.DottedLineBox();
            this.lblUserFullName = new System.Windows.Forms.Label();
            this.lblUserId = new System.Windows.Forms.Label();
            this.dotted3 = new PearlUserControls.Display.DottedLineBox();
            this.lblRoleText = new System.Windows.Forms.Label();
            this.dotted4 = new PearlUserControls.Display.DottedLineBox();
            this.lblMenuOption = new System.Windows.Forms.Label();
            this.lblRole = new System.Windows.Forms.Label();
            this.panDetail = new System.Windows.Forms.Panel();
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panDetail.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // picChange
            // 
            this.picChange.Location = new System.Drawing.Point(4, 5);
            this.picChange.Name = "picChange";
            this.picChange.ResourceName = "user.gif";
            this.picChange.Size = new System.Drawing.Size(23, 21);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblTitle.Location = new System.Drawing.Point(35, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(47, 17);
            this.lblTitle.Text = "Users";
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(3, 27);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(239, 1);
            // 
            // lblAgent
            // 
            this.lblAgent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAgent.Location = new System.Drawing.Point(5, 35);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(69, 19);
            this.lblAgent.Text = "Agent ID:";
            // 
            // txtUserId
            // 
            this.txtUserId.AcceptsReturn = true;
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtUserId.Location = new System.Drawing.Point(125, 32);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(113, 23);
            // 
            // dotted2
            // 
            this.dotted2.Location = new System.Drawing.Point(3, 56);
            this.dotted2.Name = "dotted2";
            this.dotted2.Size = new System.Drawing.Size(239, 1);
            // 
            // lblUserFullName
            // 
            this.lblUserFullName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblUserFullName.Location = new System.Drawing.Point(3, 2);
            this.lblUserFullName.Name = "lblUserFullName";
            this.lblUserFullName.Size = new System.Drawing.Size(217, 17);
            this.lblUserFullName.Text = "Jane Sample";
            // 
            // lblUserId
            // 
            this.lblUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblUserId.Location = new System.Drawing.Point(3, 17);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(100, 17);
            this.lblUserId.Text = "ID: GB000001";
            // 
            // dotted3
            // 
            this.dotted3.Location = new System.Drawing.Point(0, 35);
            this.dotted3.Name = "dotted3";
            this.dotted3.Size = new System.Drawing.Size(239, 1);
            // 
            // lblRoleText
            // 
            this.lblRoleText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblRoleText.Location = new System.Drawing.Point(3, 39);
            this.lblRoleText.Name = "lblRoleText";
            this.lblRoleText.Size = new System.Drawing.Size(39, 17);
            this.lblRoleText.Text = "Role:";
            // 
            // dotted4
            // 
            this.dotted4.Location = new System.Drawing.Point(0, 58);
            this.dotted4.Name = "dotted4";
            this.dotted4.Size = new System.Drawing.Size(239, 1);
            // 
            // lblMenuOption
            // 
            this.lblMenuOption.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblMenuOption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMenuOption.ForeColor = System.Drawing.Color.White;
            this.lblMenuOption.Location = new System.Drawing.Point(36, 39);
            this.lblMenuOption.Name = "lblMenuOption";
            this.lblMenuOption.Size = new System.Drawing.Size(17, 17);
            this.lblMenuOption.Text = "E";
            this.lblMenuOption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRole
            // 
            this.lblRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblRole.Location = new System.Drawing.Point(56, 40);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(177, 16);
            this.lblRole.Text = "HQ Admin";
            // 
            // panDetail
            // 
            this.panDetail.Controls.Add(this.lblUserFullName);
            this.panDetail.Controls.Add(this.lblRole);
            this.panDetail.Controls.Add(this.lblMenuOption);
            this.panDetail.Controls.Add(this.lblRoleText);
            this.panDetail.Controls.Add(this.lblUserId);
            this.panDetail.Controls.Add(this.dotted3);
            this.panDetail.Controls.Add(this.dotted4);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDetail.Location = new System.Drawing.Point(0, 58);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(240, 64);
            this.panDetail.Visible = false;
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblCountryCode);
            this.panHeader.Controls.Add(this.picChange);
            this.panHeader.Controls.Add(this.lblAgent);
            this.panHeader.Controls.Add(this.txtUserId);
            this.panHeader.Controls.Add(this.lblTitle);
            this.panHeader.Controls.Add(this.dotted2);
            this.panHeader.Controls.Add(this.dotted1);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(240, 58);
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountryCode.Location = new System.Drawing.Point(80, 34);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(40, 18);
            this.lblCountryCode.Text = "GB";
            this.lblCountryCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMessage.Location = new System.Drawing.Point(0, 277);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(240, 20);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ChangeUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panHeader);
            this.Name = "ChangeUser";
            this.Size = new System.Drawing.Size(240, 297);
            this.panDetail.ResumeLayout(false);
            this.panHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
