/*
 * Shows a list of menu options as rows, each with a letter, and moves to another screen when a key
 * matching a letter is pressed. Setting OptionProvider builds one docked row per option and stores
 * the next screen type. HandleKeys compares the pressed character with the option letters. On a
 * match it runs that option's handler, removes this control, navigates with the option and the
 * next screen, and disposes itself. OptionProvider must be set before keys arrive, because
 * HandleKeys walks the list that ShowOptions fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;


namespace WM5Pearl.PearlUserControls
{
    public class OptionSelection : BaseControl, IOptionList, IHandleKeys
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OptionSelection()
        {
            InitializeComponent();
        }

        #endregion

        #region Overriden Method(s)
        /// <summary>
        /// Focus goes to the parent container, not this control; nothing happens while the control
        /// has no parent.
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            if (this.Parent != null)
            {
                this.Parent.Focus();
            }
        }
        #endregion

        #region Methods

        private void SetTitle()
        {
        }

        internal virtual List<MenuOption> LoadOptionList()
        {
            return null;
        }

        /// <summary>
        /// Stays null until OptionProvider is set; HandleKeys iterates it with no null check.
        /// </summary>
        private List<MenuOption> MenuOptionList;
        /// <summary>
        /// Control type passed as RelaceWithControl when an option is chosen.
        /// </summary>
        Type nextScreen;
        
        private void ShowOptions(MenuOption menuOption)
        {
            OnScreenOpened(null, "7", true);
            MenuOptionList = menuOption.LoadOptionList(menuOption.headerLine);
            for (int option = 0; option < MenuOptionList.Count; option++)
            {
                Panel optionPanel = new Panel();
                Label optionLetterLabel = new Label();
                Label optionDescriptionLabel = new Label();
                Label OptionCodeLabel = new Label();
                OptionCodeLabel.Text = MenuOptionList[option].Code;
                // The visible description is Name and Brand joined by one space.
                optionDescriptionLabel.Text = MenuOptionList[option].Name + " " + MenuOptionList[option].Brand;
                optionLetterLabel.Text = MenuOptionList[option].Letter;

                // Normal lists copy the black letter-box template; any other list type uses the
                // Role template, whose plain letter label is wider (33 instead of 17) and whose
                // name label starts further right.
                if ((int)menuOption.listType == (int)MenuOption.ListType.Normal)
                {
                    SetLabelProperties(lblLetterMaster, optionLetterLabel);
                    SetLabelProperties(lblNameMaster, optionDescriptionLabel);
                    SetLabelProperties(lblCodeMaster, OptionCodeLabel);
                    optionPanel.Height = panOptionMaster.Height;
                }
                else
                {
                    SetLabelProperties(lblRoleLetterMaster, optionLetterLabel);
                    SetLabelProperties(lblRoleNameMaster, optionDescriptionLabel);
                    SetLabelProperties(lblRoleCodeMaster, OptionCodeLabel);
                    optionPanel.Height = panRoleOptionMaster.Height;
                }
                optionPanel.Controls.Add(optionLetterLabel);
                optionPanel.Controls.Add(optionDescriptionLabel);
                optionPanel.Controls.Add(OptionCodeLabel);
                // Docking lays out controls from the back of the z-order, and BringToFront moves
                // each new row to the front, so it is placed after every earlier row. The title
                // comes first, then the rows in list order. The hidden templates take no space.
                this.Controls.Add(optionPanel);
                optionPanel.Dock = DockStyle.Top;
                optionPanel.BringToFront();
            }

            lblCurrentTitle.Text = menuOption.HeaderLine;
            nextScreen = menuOption.NextScreen;
        }


        /// <summary>
        /// Copies only geometry and appearance, not text; the copied Left and Top are now relative
        /// to the new row panel.
        /// </summary>
        private void SetLabelProperties(Label FromLabel, Label ToLabel)
        {
            ToLabel.Width = FromLabel.Width;
            ToLabel.Height = FromLabel.Height;
            ToLabel.Left = FromLabel.Left;
            ToLabel.Top = FromLabel.Top;
            ToLabel.BackColor = FromLabel.BackColor;
            ToLabel.ForeColor = FromLabel.ForeColor;
            ToLabel.Font = FromLabel.Font;
            ToLabel.TextAlign = FromLabel.TextAlign;
        }

        #endregion

        #region IOptionList Members

        public MenuOption OptionProvider
        {
            // Write-only: each assignment runs ShowOptions, which adds rows beside any already
            // present.
            set { ShowOptions(value); }
        }

        #endregion

        #region IHandleKeys Members
        /// <summary>
        /// Handle selection of option on key press
        /// </summary>
        /// <param name="e"></param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            // Set before any test, so every key press is consumed, including one that matches no
            // option.
            e.Handled = true;
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                // Backing out disposes the control without navigating anywhere.
                this.Dispose();
                return;
            }
            string pressedKey = e.KeyChar.ToString().ToUpper();


            // Letters are compared in upper case, so "a" and "A" choose the same option. If two
            // options share a letter, only the first one found is handled.
            foreach (MenuOption menuOption in MenuOptionList)
            {
                if (menuOption.Letter.ToUpper() == pressedKey)
                {
                    menuOption.HandleOptionSelection();
                    // The control leaves its parent before NavigateTo, but it is disposed only
                    // after NavigateTo returns.
                    this.Parent.Controls.Remove(this);
                    NavigationParameters nextFormNavigationParameters = new NavigationParameters();
                    nextFormNavigationParameters.RelaceWithControl = nextScreen;
                    nextFormNavigationParameters.SelectedMenuOption = menuOption;
                    NavigateTo(nextFormNavigationParameters);
                    // The loop stops after this dispose, so any later option with the same
                    // letter is not checked.
                    this.Dispose();
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in practice only the base disposal
            // runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panOptionMaster and panRoleOptionMaster stay hidden. They only supply the sizes, fonts
        /// and colours that ShowOptions copies into each generated row.
        /// </summary>
        private void InitializeComponent()
        {
            this.panOptionMaster = new Panel();
            this.lblCodeMaster = new Label();
            this.lblNameMaster = new Label();
            this.lblLetterMaster = new Label();
            this.panTitle = new Panel();
            this.lblCurrentTitle = new Label();
            this.lblULine = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panRoleOptionMaster = new Panel();
            this.lblRoleCodeMaster = new Label();
            this.lblRoleNameMaster = new Label();
            this.lblRoleLetterMaster = new Label();
            this.panOptionMaster.SuspendLayout();
            this.panTitle.SuspendLayout();
            this.panRoleOptionMaster.SuspendLayout();
            this.SuspendLayout();
            // 
            // panOptionMaster
            // 
            this.panOptionMaster.Controls.Add(this.lblCodeMaster);
            this.panOptionMaster.Controls.Add(this.lblNameMaster);
            this.panOptionMaster.Controls.Add(this.lblLetterMaster);
            this.panOptionMaster.Dock = DockStyle.Top;
            this.panOptionMaster.Location = new Point(0, 22);
            this.panOptionMaster.Name = "panOptionMaster";
            this.panOptionMaster.Size = new Size(240, 18);
            this.panOptionMaster.Visible = false;
            // 
            // lblCodeMaster
            // 
            this.lblCodeMaster.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblCodeMaster.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblCodeMaster.Location = new Point(216, 2);
            this.lblCodeMaster.Name = "lblCodeMaster";
            this.lblCodeMaster.Size = new Size(23, 13);
            this.lblCodeMaster.Text = "EN";
            // 
            // lblNameMaster
            // 
            this.lblNameMaster.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.lblNameMaster.Location = new Point(21, 1);
            this.lblNameMaster.Name = "lblNameMaster";
            this.lblNameMaster.Size = new Size(187, 16);
            this.lblNameMaster.Text = "English:";
            // 
            // lblLetterMaster
            // 
            this.lblLetterMaster.BackColor = SystemColors.WindowText;
            this.lblLetterMaster.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblLetterMaster.ForeColor = Color.White;
            this.lblLetterMaster.Location = new Point(2, 1);
            this.lblLetterMaster.Name = "lblLetterMaster";
            this.lblLetterMaster.Size = new Size(17, 16);
            this.lblLetterMaster.Text = "A";
            this.lblLetterMaster.TextAlign = ContentAlignment.TopCenter;
            // 
            // panTitle
            // 
            this.panTitle.Controls.Add(this.lblCurrentTitle);
            this.panTitle.Controls.Add(this.lblULine);
            this.panTitle.Dock = DockStyle.Top;
            this.panTitle.Location = new Point(0, 0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new Size(240, 22);
            // 
            // lblCurrentTitle
            // 
            this.lblCurrentTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblCurrentTitle.Location = new Point(4, 2);
            this.lblCurrentTitle.Name = "lblCurrentTitle";
            this.lblCurrentTitle.Size = new Size(233, 17);
            this.lblCurrentTitle.Text = "Receipt in : English";
            // 
            // lblULine
            // 
            this.lblULine.Location = new Point(0, 20);
            this.lblULine.Name = "lblULine";
            this.lblULine.Size = new Size(239, 1);
            this.lblULine.TabIndex = 1;
            // 
            // panRoleOptionMaster
            // 
            this.panRoleOptionMaster.Controls.Add(this.lblRoleCodeMaster);
            this.panRoleOptionMaster.Controls.Add(this.lblRoleNameMaster);
            this.panRoleOptionMaster.Controls.Add(this.lblRoleLetterMaster);
            this.panRoleOptionMaster.Dock = DockStyle.Top;
            this.panRoleOptionMaster.Location = new Point(0, 40);
            this.panRoleOptionMaster.Name = "panRoleOptionMaster";
            this.panRoleOptionMaster.Size = new Size(240, 18);
            this.panRoleOptionMaster.Visible = false;
            // 
            // lblRoleCodeMaster
            // 
            this.lblRoleCodeMaster.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblRoleCodeMaster.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblRoleCodeMaster.Location = new Point(216, 4);
            this.lblRoleCodeMaster.Name = "lblRoleCodeMaster";
            this.lblRoleCodeMaster.Size = new Size(23, 13);
            this.lblRoleCodeMaster.Text = "EN";
            // 
            // lblRoleNameMaster
            // 
            this.lblRoleNameMaster.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.lblRoleNameMaster.Location = new Point(40, 0);
            this.lblRoleNameMaster.Name = "lblRoleNameMaster";
            this.lblRoleNameMaster.Size = new Size(164, 17);
            this.lblRoleNameMaster.Text = "English:";
            // 
            // lblRoleLetterMaster
            // 
            this.lblRoleLetterMaster.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.lblRoleLetterMaster.ForeColor = Color.Black;
            this.lblRoleLetterMaster.Location = new Point(2, 1);
            this.lblRoleLetterMaster.Name = "lblRoleLetterMaster";
            this.lblRoleLetterMaster.Size = new Size(33, 16);
            this.lblRoleLetterMaster.Text = "A";
            this.lblRoleLetterMaster.TextAlign = ContentAlignment.TopCenter;
            // 
            // OptionSelection
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panRoleOptionMaster);
            this.Controls.Add(this.panOptionMaster);
            this.Controls.Add(this.panTitle);
            this.Name = "OptionSelection";
            this.Size = new Size(240, 297);
            this.panOptionMaster.ResumeLayout(false);
            this.panTitle.ResumeLayout(false);
            this.panRoleOptionMaster.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel panOptionMaster;
        private Label lblCodeMaster;
        private Label lblNameMaster;
        private Label lblLetterMaster;
        private Panel panTitle;
        private Label lblCurrentTitle;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblULine;
        private Panel panRoleOptionMaster;
        private Label lblRoleCodeMaster;
        private Label lblRoleNameMaster;
        private Label lblRoleLetterMaster;

        /// <summary>
        /// Read from the cached current rental agreement on every access, not stored in this
        /// control.
        /// </summary>
        public override string ActiveBrand
        {
            get
            {
                return WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.Brand;
            }
        }
    }
}
