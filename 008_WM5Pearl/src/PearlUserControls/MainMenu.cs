/*
 * Builds a lettered main menu from the current user's function codes and turns key presses into
 * navigation. The constructor lays out the designer controls, registers eight panels in a list
 * (each with a process and a destination control type), marks the ones the user may use, and gives
 * the marked ones consecutive letters from A in list order. HandleKeys searches that same list by
 * letter: for the log-off entry it resets settings and asks for a new logon, and otherwise it sets
 * the current process and navigates to the chosen control.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Admin;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5Pearl.PearlUserControls.Damage;
using WM5Pearl.PearlUserControls.CollectionCheckIn;
using WM5Pearl.PearlUserControls.FuelReconcilliation;
using WM5Pearl.PearlUserControls.ViewClosedDocuments;
using WM5PearlClassLibrary;
using Settings = WM5PearlClassLibrary.Settings;
using WM5Pearl.PearlUserControls.Login;

#endregion

namespace WM5Pearl.PearlUserControls
{
   public partial class MainMenu : BaseControl, IHandleKeys
   {
      #region Variables

      /// <summary>
      /// One menu row. OptionLetter is "" while the row is hidden, becomes "X" once SetItemOn
      /// enables it, and is then replaced by the assigned letter.
      /// </summary>
      private struct PanelContent
      {
         public Panel panel;
         public string OptionLetter;
         public DataCache.CurrentProcessEnum Process;
         public Type DestinationControl;
      }

      /// <summary>
      /// Insertion order fixes both the letter order and the top-to-bottom layout of the rows.
      /// </summary>
      readonly List<PanelContent> panelContent = new List<PanelContent>();

      #endregion

      #region Menu setup

      public MainMenu()
      {
         // Must run first, because SetMenuOptions reads the panel fields that InitializeComponent
         // creates.
         InitializeComponent();
         SetMenuOptions();
      }

      public override bool PageHeaderRequired {
          get {
              return false;
          }
      }

      protected override void OnActivate(PageActivateEventArgs e)
      {
      }

      private void AddContent(Panel panel, DataCache.CurrentProcessEnum process, Type userControl)
      {
         panelContent.Add(new PanelContent
                        {
                           panel = panel,
                           OptionLetter = "",
                           Process = process,
                           DestinationControl = userControl
                        });
      }

      /// <summary>
      /// Throws if the process was never registered through AddContent. Marking the same process
      /// twice is harmless.
      /// </summary>
      private void SetItemOn(DataCache.CurrentProcessEnum process)
      {
         // find index of item
         int panelIndex = -1;
         for (int i = 0; i < panelContent.Count; i++)
         {
            if (panelContent[i].Process.Equals(process))
            {
               panelIndex = i;
               break;
            }
         }
         if (panelIndex == -1)
         {
            // code can not find element that is supposed to be supported
            // must be error in code so throwing exception
            throw new Exception("Could not find element in Set Item On");
         }

         // update used flag
         PanelContent pc = panelContent[panelIndex];
         // PanelContent is a struct, so the list indexer returns a copy; the changed copy has to
         // be written back to the list.
         pc.OptionLetter = "X";
         panelContent[panelIndex] = pc;
      }

      private void SetMenuOptions()
      {
         List<String> list = Settings.CurrentUser.UserFunctions;

         AddContent(pan1, DataCache.CurrentProcessEnum.CheckIn, typeof(IdVehicleCheckIn));
         AddContent(pan2, DataCache.CurrentProcessEnum.DamageMaintenance, typeof(IdVehicleDamage));
         AddContent(pan3, DataCache.CurrentProcessEnum.CollectionCheckIn, typeof(IdVehicleCollection));
         AddContent(pan4, DataCache.CurrentProcessEnum.ViewClosed, typeof(IdVehicleClosed));
         AddContent(pan5, DataCache.CurrentProcessEnum.FuelRecon, typeof(IdVehicleFuel));
         AddContent(pan6, DataCache.CurrentProcessEnum.ReadyLine, typeof(ReadyLineMenu));
         AddContent(pan7, DataCache.CurrentProcessEnum.Admin, typeof (AdminMainMenu));
         AddContent(pan8, DataCache.CurrentProcessEnum.LogOff, typeof (Login.Login));

         // 65 is the character code of 'A'.
         int asciiLetter = 65;
         foreach (var s in list)
         {
            switch (s)
            {
               // One function code enables three rows. Codes not listed here are ignored.
               case "STD_CI":
                  SetItemOn(DataCache.CurrentProcessEnum.CheckIn);
                  SetItemOn(DataCache.CurrentProcessEnum.CollectionCheckIn);
                  SetItemOn(DataCache.CurrentProcessEnum.ReadyLine);
                  break;
               case "DMG_MAIN":
                  SetItemOn(DataCache.CurrentProcessEnum.DamageMaintenance);
                  break;
               case "RA_VIEW":
                  SetItemOn(DataCache.CurrentProcessEnum.ViewClosed);
                  break;
               case "CAP_REF":
                  SetItemOn(DataCache.CurrentProcessEnum.FuelRecon);
                  break;
            }
         }
         // Note - these will always display
         SetItemOn(DataCache.CurrentProcessEnum.Admin);
         SetItemOn(DataCache.CurrentProcessEnum.LogOff);

         // Example: a user whose only code is DMG_MAIN gets pan2 as A, Admin as B and LogOff as C.
         for (int i = 0; i < panelContent.Count; i++)
         {
            if (panelContent[i].OptionLetter=="X")
            {
               asciiLetter = SetPanel(i, asciiLetter);
            }
         }

         // Docked controls are laid out in reverse z-order. Sending pan8 through pan1 and then
         // panHeader to the back makes the header dock first, with the rows below it in list
         // order, while hidden rows take no space. pictureBox1 stays at the bottom.
         for (int i = panelContent.Count - 1; i > -1; i--)
            panelContent[i].panel.SendToBack();
         panHeader.SendToBack();
      }

      private int SetPanel(int index, int Letter)
      {
         char letter = (char) Letter;
         SetLetter(panelContent[index].panel, letter.ToString());
         PanelContent pc = panelContent[index];
         pc.OptionLetter = letter.ToString();
         panelContent[index] = pc;
         panelContent[index].panel.Visible = true;
         Letter++;
         return Letter;
      }

      private static void SetLetter(Control pan, String sLetter)
      {
         foreach (Control ctl in pan.Controls)
         {
            // The exact type check skips any Label subclass.
            if (ctl.GetType() == typeof (Label))
            {
               // Index 3 is 'T' for lblText names and 'U' for lblULine names, so only the lbl1 to
               // lbl8 labels change. A label name shorter than four characters would make
               // Substring throw.
               var id = ctl.Name.Substring(3, 1);
               if (id != "T" && id != "U")
               {
                  ctl.Text = sLetter;
                  // The designer draws these labels black on black, so the letter only becomes
                  // visible after this.
                  ctl.BackColor = System.Drawing.Color.LightCyan;
               }
            }
         }
      }

      #endregion

      #region IHandleKeys Members

      public void HandleKeys(KeyPressEventArgs e)
      {
         int itm = -1;
         for (int i = 0; i < panelContent.Count; i++)
         {
            // The match is case-insensitive. Hidden rows keep "" and can never equal a single key
            // character.
            if (panelContent[i].OptionLetter.ToLower().Equals(e.KeyChar.ToString().ToLower()))
            {
               itm = i;
               break;
            }
         }

         if (itm == -1) return;

         // redirect log off to log on
         if (panelContent[itm].DestinationControl == typeof(Login.Login))
         {
             NavigationParameters oTo = new NavigationParameters();
             // Data is reset and the user logged off before settings are re-enabled and navigation
             // asks for a new logon.
             Settings.ResetAllData(); // reset all settings
             Settings.CurrentUser.Logoff();
             Settings.EnableUserSettings();
             oTo.ReLogon = true;
             NavigateTo(oTo);
             return;
         }

         // The process is set before navigating so that it is in place when the destination
         // control opens.
         DataCache.CurrentProcess = panelContent[itm].Process;
         NavigateTo(new NavigationParameters(this, "", panelContent[itm].DestinationControl));
      }

      #endregion
   }
}
