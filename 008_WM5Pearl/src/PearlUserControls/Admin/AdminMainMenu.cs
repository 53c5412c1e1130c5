/*
 * Builds the administration menu and sends each chosen item to its screen or action. The
 * constructor adds items in a fixed order, and each item's condition is the current user's right
 * to the function that item opens. When an item runs, menuControl_MenuItemExecuted turns its key
 * into a destination control type and navigates there. Keys 'G' and 'H' instead start the
 * auto-update program or switch to the phone. HandleKeys lets the back key take priority over the
 * menu.
 */
using System;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using VelreNexUtilities;
using WM5Pearl.Classes;

using VelreNexMessageLibrary;
using System.Resources;
using WM5Pearl.PearlUserControls.Common.Menu;
using System.IO;
using System.Diagnostics;
using WM5Pearl.AutoUpdate;

namespace WM5Pearl.PearlUserControls.Admin
{
	/// <summary>
	/// Summary description for AdminMainMenu.
	/// </summary>
	public class AdminMainMenu : BaseControl, IHandleKeys
	{
		private System.ComponentModel.IContainer components = null;
		private WM5Pearl.PearlUserControls.Common.Menu.MenuControl menuControl;
		private System.Windows.Forms.Panel panelAgent;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox4;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox3;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelModifiyUsers;
		private System.Windows.Forms.Label label2;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox1;

		/// <summary>
		/// Read once for each instance from AutoUpdateStartup.xml in the application folder. Its
		/// CanAutoUpdate decides whether the 'G' item is offered, and LaunchAutoUpdate checks it
		/// again before starting Path.
		/// </summary>
		readonly AutoUpdateStartup startup = AutoUpdateStartup.FromConfig(CommonFunctions.AppPath + "\\AutoUpdateStartup.xml");

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminMainMenu));
            this.menuControl = new WM5Pearl.PearlUserControls.Common.Menu.MenuControl();
            this.panelAgent = new System.Windows.Forms.Panel();
            this.pictureBox4 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.pictureBox3 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.pictureBox2 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelModifiyUsers = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panelAgent.SuspendLayout();
            this.panelModifiyUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuControl
            // 
            this.menuControl.BackColor = System.Drawing.Color.White;
            this.menuControl.Location = new System.Drawing.Point(0, 0);
            this.menuControl.Name = "menuControl";
            this.menuControl.Size = new System.Drawing.Size(240, 193);
            this.menuControl.TabIndex = 17;
            this.menuControl.MenuItemExecuted += new System.EventHandler<WM5Pearl.PearlUserControls.Common.Menu.MenuItemExecuteArgs>(this.menuControl_MenuItemExecuted);
            // 
            // panelAgent
            // 
            this.panelAgent.Controls.Add(this.pictureBox4);
            this.panelAgent.Controls.Add(this.pictureBox3);
            this.panelAgent.Controls.Add(this.pictureBox2);
            this.panelAgent.Controls.Add(this.label1);
            this.panelAgent.Location = new System.Drawing.Point(36, 199);
            this.panelAgent.Name = "panelAgent";
            this.panelAgent.Size = new System.Drawing.Size(94, 18);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(44, 1);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(14, 16);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(59, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(14, 16);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(74, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(14, 16);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 18);
            this.label1.Text = "Agents";
            // 
            // panelModifiyUsers
            // 
            this.panelModifiyUsers.Controls.Add(this.label2);
            this.panelModifiyUsers.Controls.Add(this.pictureBox1);
            this.panelModifiyUsers.Location = new System.Drawing.Point(36, 223);
            this.panelModifiyUsers.Name = "panelModifiyUsers";
            this.panelModifiyUsers.Size = new System.Drawing.Size(100, 20);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(26, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 18);
            this.label2.Text = "Users";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ResourceName = "user.gif";
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 23);
            // 
            // AdminMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelModifiyUsers);
            this.Controls.Add(this.panelAgent);
            this.Controls.Add(this.menuControl);
            this.Name = "AdminMainMenu";
            this.Size = new System.Drawing.Size(240, 297);
            this.panelAgent.ResumeLayout(false);
            this.panelModifiyUsers.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// InitializeComponent must run first because the menu items below use menuControl and the
        /// two panels it creates.
        /// </summary>
        public AdminMainMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Change PIN
			menuControl.AddMenuItemOnCondition(Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.Default), 'A', "Change PIN");
			menuControl.AddSeparator();

            // The Agents panel heading is offered when the user has any one of the four
            // user-management rights. Its key ' ' matches no case in menuControl_MenuItemExecuted.
            menuControl.AddMenuItemOnCondition(Settings.CurrentUser.CanUseAnyOfFunction(new UsersAvailableFunction[]{UsersAvailableFunction.ResetPassword, UsersAvailableFunction.ModifyUser, UsersAvailableFunction.DeleteUser, UsersAvailableFunction.AddUser}),' ', panelAgent);

			// Reset PIN
            menuControl.AddMenuItemOnCondition(Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.ResetPassword), 'B', "Reset PIN");

             // +user
            menuControl.AddMenuItemOnCondition(Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.AddUser), 'C', "+ Users");

            // The 'D' item is shown with panelModifiyUsers, an icon and a "Users" label, instead
            // of plain text.
            menuControl.AddMenuItemOnCondition(Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.ModifyUser), 'D', panelModifiyUsers);

            // -users	
            menuControl.AddMenuItemOnCondition(Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.DeleteUser), 'E', "-Users");

			menuControl.AddSeparator();

			//Update Merlin
			menuControl.AddMenuItemOnCondition(startup.CanAutoUpdate, 'G', "Update Merlin Software");

			menuControl.AddSeparator();
			// The condition is IsDevice(); the 'H' key runs SwitchOnPhone.
			menuControl.AddMenuItemOnCondition(IsDevice(), 'H', "Switch On Phone Device");
			menuControl.AddSeparator();
        }

        #region Handle Key Events


        /// <summary>
        /// The back key is checked first and marked handled, so the menu never sees it. Every other
        /// key goes to menuControl.
        /// </summary>
        public void HandleKeys(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            ((IHandleKeys)menuControl).HandleKeys(e);
        }

        #endregion

		protected override void OnActivate(PageActivateEventArgs e)
		{
			// Reports page "8" as opened and then gives focus to the parent, if there is one.
			OnScreenOpened(null, "8", true);
            if (this.Parent != null)
            {
                this.Parent.Focus();
            }
		}

		/// <summary>
		/// Keys 'A' to 'E' only set the destination type, and all of them share the single
		/// NavigateTo call at the end. 'C' also builds a RoleOption from the user's roles and opens
		/// OptionSelection with it. 'G' and 'H' return early and do not navigate. gotoroot is false
		/// on every path.
		/// </summary>
		private void menuControl_MenuItemExecuted(object sender, MenuItemExecuteArgs e)
		{
			Type astt = null;
			MenuOption menuOption = null;
			bool gotoroot = false;

			switch (e.Key)
			{
				case 'A':
						astt = typeof(ChangePIN);
					break;
				case 'B':
						astt = typeof(ResetPIN);
					break;
				case 'C':
					try
					{
						string userId = Settings.CurrentUser.UserId;
						// The roles for the device's country and this user are loaded before
						// AssignedRoleList is read. If loading fails, the error is shown and the
						// method returns without navigating.
						Settings.CurrentUser.GetRoles(Settings.Config.CurrentDevice.Country.CountryId, userId);
						menuOption = new RoleOption(Settings.CurrentUser.AssignedRoleList.ToArray(), typeof(AddUser));
						astt = typeof(OptionSelection);
					}
					catch(Exception err)
					{
						WM5PearlError.ShowError(err);
						return;
					}
					break;
				case 'D':
						astt = typeof(ChangeUser);
					break;
				case 'E':
						astt = typeof(DeleteUser);
					break;
				case 'G':
					LaunchAutoUpdate();
					return;
				case 'H':
					SwitchOnPhone();
					return;
			}

			NavigateTo(new NavigationParameters(this, "", astt, menuOption, gotoroot, false));
		}


		/// <summary>
		/// Does nothing unless auto-update is allowed and the file at startup.Path exists. If both
		/// hold, it navigates with "X", disposes this control and then starts that file with no
		/// arguments.
		/// </summary>
		private void LaunchAutoUpdate()
		{
			if (startup.CanAutoUpdate &&
				File.Exists(startup.Path))
			{
				NavigateTo(new NavigationParameters(this, "X", null, null, false, false));           
                Dispose();
                Process.Start(startup.Path, string.Empty);
			}
		}
	}
}
