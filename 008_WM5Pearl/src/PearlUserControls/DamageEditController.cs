/*
 * Drives a damage edit as a chain of four links: selection, sized edit, missing edit and
 * confirmation. Each link owns one control of a DamageEditPanel. The controller wires the chain
 * once and afterwards only rebinds views; Start resets all four controls and hands the command to
 * the selection link. When a control reports completion, its link either forwards the damage to
 * its successor or, on cancel, sends it back to its predecessor. The sized and missing links skip
 * themselves for damage of other types, and the edit ends when selection is cancelled or
 * confirmation completes.
 */
using System;

using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls
{
    /// <summary>
    /// Owns the single chain of links and turns its two terminal link events into its own
    /// EditComplete.
    /// </summary>
    public class DamageEditController
    {
        /// <summary>
        /// All four links are created together on the first Reset(view, cmd) and reused afterwards.
        /// A null selection marks the chain as not yet built.
        /// </summary>
        private IDamageEditLink selection, editSized, editMissing, editConfirm;
        private DamageEditPanel viewContainer;
        private WM5PearlClassLibrary.Damage.DamageCommand command;

        public event EventHandler EditComplete;

        public DamageEditController(DamageEditPanel view, WM5PearlClassLibrary.Damage.DamageCommand cmd)
        {
            // Builds the chain immediately, so a panel whose controls cannot be wrapped makes the
            // constructor throw DamageEditException.
            Reset(view, cmd);
        }

        public void Start(WM5PearlClassLibrary.Damage.DamageCommand cmd)
        {
            // The controller keeps the command, and each link that receives it stores its own
            // reference for later forwarding.
            command = cmd;
            Reset();
            // The selection link receives no damage. The damage seen by later links is whatever
            // the selection control reports in its ProcessingComplete arguments.
            selection.EditDamage(command, null);
        }

        public void Reset()
        {
            // Resets only the four panel controls. Link state such as stored commands and
            // predecessors is left unchanged.
            viewContainer[EditPanelControls.Selection].Reset();
            viewContainer[EditPanelControls.EditSized].Reset();
            viewContainer[EditPanelControls.EditMissing].Reset();
            viewContainer[EditPanelControls.Confirmation].Reset();
        }

        public void Reset(DamageEditPanel view, WM5PearlClassLibrary.Damage.DamageCommand cmd)
        {
            viewContainer = view;
            command = cmd;

            // Links are built only once. Later calls keep them and point them at the new panel's
            // controls, so the controller's subscriptions to their events are never doubled.
            if (selection == null)
            {
                try
                {
                    selection = new DamageSelection(viewContainer[EditPanelControls.Selection]);
                    editSized = new DamageEditSized(viewContainer[EditPanelControls.EditSized]);
                    editMissing = new DamageEditMissing(viewContainer[EditPanelControls.EditMissing]);
                    editConfirm = new DamageEditConfirm(viewContainer[EditPanelControls.Confirmation]);

                    // Only these two link events are observed. Cancelling at selection and
                    // completing at confirmation are the two ways the whole edit ends.
                    selection.EditCancelled += new EventHandler(selection_EditCancelled);
                    editConfirm.EditComplete += new EventHandler(editConfirm_EditComplete);
                }
                catch (Exception e)
                {
                    // On any failure all four links are cleared, so the next call retries
                    // construction from scratch instead of rebinding a half-built chain.
                    selection = null;
                    editSized = null;
                    editMissing = null;
                    editConfirm = null;

                    throw new DamageEditException("Reset of DamageEditController failed.: " + e.Message, e);
                }
            }
            else
            {
                // Assigning View hooks the link's handler onto the new control's
                // ProcessingComplete.
                selection.View = viewContainer[EditPanelControls.Selection];
                editSized.View = viewContainer[EditPanelControls.EditSized];
                editMissing.View = viewContainer[EditPanelControls.EditMissing];
                editConfirm.View = viewContainer[EditPanelControls.Confirmation];
            }

            // Forward links are reapplied on every call. Back links are only seeded to selection
            // here; each link overwrites its successor's Predecessor while forwarding, which is
            // the only way the confirmation link gets one.
            selection.Successor = editSized;
            editSized.Successor = editMissing;
            editMissing.Successor = editConfirm;

            editMissing.Predecessor = selection;
            editSized.Predecessor = selection;

            // Leaves all four controls reset after building or rebinding.
            Reset();
        }

        private void editConfirm_EditComplete(object sender, EventArgs e)
        {
           OnEditComplete();
        }

        private void selection_EditCancelled(object sender, EventArgs e)
        {
            OnEditComplete();
        }

        /// <summary>
        /// With no EditComplete subscriber nothing happens, and the panel is not hidden. With
        /// subscribers, they run first and the panel is hidden afterwards.
        /// </summary>
        public void OnEditComplete()
        {
            if (EditComplete != null)
            {
                EditComplete(this, new EventArgs());
                viewContainer.Visible = false;
            }
        }
    }

    #region DamageSelection Mediator

    /// <summary>
    /// First link: shows the selection control, then either ends the edit on cancel or passes the
    /// chosen damage on.
    /// </summary>
    public class DamageSelection : IDamageEditLink
    {
        #region Private data
        IDamageEditLink successor, predecessor;
        IDamageControl view;
        WM5PearlClassLibrary.Damage.DamageCommand cmd;
        #endregion

        #region Events
        public event EventHandler EditCancelled;
        public event EventHandler EditComplete;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="DamageSelection"/> class.
        /// </summary>
        /// <param name="view">Selection control.</param>
        public DamageSelection(IDamageControl view)
        {
            // Goes through the View property so the control's ProcessingComplete is hooked from
            // construction onward.
            View = view;
        }
        #endregion

        #region Event handlers
        private void view_ProcessingComplete(object sender, DamageControlEventArgs e)
        {
            // Selection has no earlier step to return to, so a cancel raises EditCancelled, which
            // the controller treats as the end of the edit.
            if (e.OperationCancelled)
            {
                OnEditCancelled();
            }
            else
            {
                if (Successor != null)
                {
                    // Sets itself as the successor's way back before forwarding, so a later cancel
                    // returns to selection.
                    Successor.Predecessor = this;
                    Successor.EditDamage(cmd, e.Damage);
                }
            }
        }
        #endregion

        #region IDamageEditLink Members

        public IDamageEditLink Successor
        {
            get
            {
                return successor;
            }
            set
            {
                successor = value;
            }
        }

        public IDamageEditLink Predecessor
        {
            get
            {
                return predecessor;
            }
            set
            {
                predecessor = value;
            }
        }

        public IDamageControl View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
                // Removing before adding keeps a single subscription when the same control is
                // assigned again. Delegates built from the same instance method on the same object
                // compare equal, so the removal matches.
                view.ProcessingComplete -= new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
                view.ProcessingComplete += new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
            }
        }

        public void EditDamage(WM5PearlClassLibrary.Damage.DamageCommand cmd, DamageBase damage)
        {
            // Stores the command so it can be passed along when the control reports back.
            this.cmd = cmd;
            view.EditDamage(cmd, damage);
        }

        #endregion

        private void OnEditCancelled()
        {
            if (EditCancelled != null)
            {
                EditCancelled(this, new EventArgs());
            }
        }
    }

    # endregion

    #region Edit Sized Damage Mediator

    /// <summary>
    /// Second link: edits only DamageSized instances and steps over any other damage.
    /// </summary>
    public class DamageEditSized : IDamageEditLink
    {
        #region Private data
        IDamageEditLink successor, predecessor;
        IDamageControl view;
        WM5PearlClassLibrary.Damage.DamageCommand cmd;
        #endregion

        #region Events
        public event EventHandler EditCancelled;
        public event EventHandler EditComplete;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="DamageEditSized"/> class.
        /// </summary>
        /// <param name="view">Selection control.</param>
        public DamageEditSized(IDamageControl view)
        {
            View = view;
        }
        #endregion

        #region Event handlers
        private void view_ProcessingComplete(object sender, DamageControlEventArgs e)
        {
            // On cancel, the damage the control reported goes back to the predecessor, normally
            // the selection link, which shows it again.
            if (e.OperationCancelled)
            {
                if (Predecessor != null)
                {
                    Predecessor.EditDamage(cmd, e.Damage);
                }
            }
            else
            {
                if (Successor != null)
                {
                    Successor.Predecessor = this;
                    Successor.EditDamage(cmd, e.Damage);
                }
            }
        }
        #endregion

        #region IDamageEditLink Members

        public IDamageEditLink Successor
        {
            get
            {
                return successor;
            }
            set
            {
                successor = value;
            }
        }

        public IDamageEditLink Predecessor
        {
            get
            {
                return predecessor;
            }
            set
            {
                predecessor = value;
            }
        }

        public IDamageControl View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
                view.ProcessingComplete -= new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
                view.ProcessingComplete += new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
            }
        }

        public void EditDamage(WM5PearlClassLibrary.Damage.DamageCommand cmd, DamageBase damage)
        {
            this.cmd = cmd;
            // For example, suppose selection reports damage that is not a DamageSized. This link
            // skips and gives the missing link its own predecessor, selection, so cancelling the
            // missing edit returns to selection rather than to a sized edit that was never shown.
            if (damage is DamageSized)
            {
                view.EditDamage(cmd, damage);
            }
            else
            {
                if (Successor != null)
                {
                    // The successor inherits this link's predecessor rather than this link, so a
                    // skipped step never becomes a target for going back.
                    Successor.Predecessor = Predecessor;
                    Successor.EditDamage(cmd, damage);
                }
            }
        }

        #endregion
    }

    #endregion

    #region DamageEditMissing Mediator

    /// <summary>
    /// Third link: the same show-or-skip logic as the sized link, keyed on DamageMissing.
    /// </summary>
    public class DamageEditMissing : IDamageEditLink
    {
        #region Private data
        IDamageEditLink successor, predecessor;
        IDamageControl view;
        WM5PearlClassLibrary.Damage.DamageCommand cmd;
        #endregion

        #region Events
        public event EventHandler EditCancelled;
        public event EventHandler EditComplete;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="DamageEditMissing"/> class.
        /// </summary>
        /// <param name="view">Selection control.</param>
        public DamageEditMissing(IDamageControl view)
        {
            View = view;
        }
        #endregion

        #region Event handlers
        private void view_ProcessingComplete(object sender, DamageControlEventArgs e)
        {
            // On cancel, control returns to whichever link was set as predecessor while
            // forwarding: the sized link after a sized edit, otherwise the link the sized step
            // passed on when it skipped.
            if (e.OperationCancelled)
            {
                if (predecessor != null)
                {
                    predecessor.EditDamage(cmd, e.Damage);
                }
            }
            else
            {
                if (successor != null)
                {
                    // For example, after a sized edit completes, the sized link forwards here. If
                    // that damage is not a DamageMissing, this link skips and sets the
                    // confirmation link's predecessor to the sized link, so cancelling
                    // confirmation reopens the sized edit.
                    Successor.Predecessor = this;
                    successor.EditDamage(cmd, e.Damage);
                }
            }
        }
        #endregion

        #region IDamageEditLink Members

        public IDamageEditLink Successor
        {
            get
            {
                return successor;
            }
            set
            {
                successor = value;
            }
        }

        public IDamageEditLink Predecessor
        {
            get
            {
                return predecessor;
            }
            set
            {
                predecessor = value;
            }
        }

        public IDamageControl View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
                view.ProcessingComplete -= new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
                view.ProcessingComplete += new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
            }
        }

        public void EditDamage(WM5PearlClassLibrary.Damage.DamageCommand cmd, DamageBase damage)
        {
            this.cmd = cmd;
            if (damage is DamageMissing)
            {
                view.EditDamage(cmd, damage);
            }
            else
            {
                if (Successor != null)
                {
                    // As in the sized link, a skipped step passes on its own predecessor rather
                    // than itself.
                    Successor.Predecessor = Predecessor;
                    Successor.EditDamage(cmd, damage);
                }
            }
        }

        #endregion
    }

    #endregion

    #region DamageEditConfirm Mediator

    /// <summary>
    /// Last link: the controller gives it no successor, and completing here raises EditComplete,
    /// which the controller turns into its own EditComplete.
    /// </summary>
    public class DamageEditConfirm : IDamageEditLink
    {
        #region Private data
        IDamageEditLink successor, predecessor;
        IDamageControl view;
        WM5PearlClassLibrary.Damage.DamageCommand cmd;
        #endregion

        #region Events
        public event EventHandler EditCancelled;
        public event EventHandler EditComplete;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="DamageEditConfirm"/> class.
        /// </summary>
        /// <param name="view">Selection control.</param>
        public DamageEditConfirm(IDamageControl view)
        {
            View = view;
        }
        #endregion

        #region Event handlers
        private void view_ProcessingComplete(object sender, DamageControlEventArgs e)
        {
            if (e.OperationCancelled)
            {
                // On cancel, control goes back to the predecessor set during forwarding. If none
                // was ever set, the cancel is ignored.
                if (predecessor != null)
                {
                    predecessor.EditDamage(cmd, e.Damage);
                }
            }
            else
            {
                OnEditComplete();
            }
        }
        #endregion

        #region IDamageEditLink Members

        public IDamageEditLink Successor
        {
            get
            {
                return successor;
            }
            set
            {
                successor = value;
            }
        }

        public IDamageEditLink Predecessor
        {
            get
            {
                return predecessor;
            }
            set
            {
                predecessor = value;
            }
        }

        public IDamageControl View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
                view.ProcessingComplete -= new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
                view.ProcessingComplete += new EventHandler<DamageControlEventArgs>(view_ProcessingComplete);
            }
        }

        public void EditDamage(WM5PearlClassLibrary.Damage.DamageCommand cmd, DamageBase damage)
        {
            // Damage must be non-null here, because HasCached is read from it directly.
            this.cmd = cmd;

            // if there is anything to edit then do so otherwise complete
            if ( damage.HasCached && !damage.ReadOnly )
            {
                view.EditDamage(cmd, damage);
            }
            else
            {
                // Damage with nothing cached, or damage marked read-only, ends the edit at once
                // without showing the confirmation control.
                OnEditComplete();
            }
        }

        #endregion

        private void OnEditComplete()
        {
            // Without a subscriber the completion is dropped. The controller subscribes when it
            // builds the chain.
            if (EditComplete != null)
            {
                EditComplete(this, new EventArgs());
            }
        }
    }

    #endregion
}
