using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VelreNexUtilities;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls {
    /// <summary>
    /// Container for the train damage image.  Draws the icons for the damage points.
    /// </summary>
    public class DamagePictureBox : PictureBox {
        #region Fields
        private System.ComponentModel.IContainer components;
        private Boolean flash;
        Dictionary<string, DamageCommand> commands;
        /// <summary>
        /// Guards the commands reference, so the setter cannot swap the dictionary while OnPaint is
        /// enumerating it.
        /// </summary>
        private object syncLock = new object();
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DamagePictureBox() {
            InitializeComponent();
        }

        /// <summary>
        /// Parameter constructor.
        /// </summary>
        public DamagePictureBox(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// All the commands which really just hold the points on the image where the damage occurred.
        /// </summary>
        public Dictionary<string, DamageCommand> Commands {
            get { return commands; }
            set { 
                lock (syncLock) { 
                    commands = value; 
                } 
            }
        }

        #endregion

        #region Overridden methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing) {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws the damage icons while flashing, or a loading message while there is no image.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            Pen outline = null;
            Pen outlinew = null;
            Brush whiteBrush = null;
            Font b = null;
            SolidBrush blackBrush = null;

            // The base paint runs first so the diagram image lies under the boxes drawn below.
            base.OnPaint(e);

            // With flash on but no commands set, painting falls through to the loading-message
            // branch.
            if (flash && this.commands != null) {
                try {
                    Graphics g = e.Graphics;

                    outline = new Pen(Color.Black, 1.0F);
                    outlinew = new Pen(Color.White, 2.0F);
                    whiteBrush = new SolidBrush(Color.White);
                    blackBrush = new SolidBrush(Color.Black);
                    b = new Font(FontFamily.GenericSansSerif, 19, FontStyle.Bold);
                    Size iconSize = new Size(26, 26);
                    // Each box is 26x26 with its top-left corner 6 px up and left of the point, so
                    // a point at (100, 40) gives a box from (94, 34) to (120, 60).
                    Point iconOffset = new Point(6, 6);

                    lock (syncLock) {
                        foreach (KeyValuePair<string, DamageCommand> kvp in commands) {
                            DamageCommand cmd = kvp.Value;

                            // Commands without damage draw nothing, whatever icon points they
                            // hold.
                            if (cmd.HasDamage) {
                                foreach (Point pt in cmd.IconPoints) {
                                    int x = pt.X - iconOffset.X;
                                    int y = pt.Y - iconOffset.Y;

                                    Rectangle rectangle = new Rectangle(x, y, iconSize.Width, iconSize.Height);
                                    g.FillRectangle(whiteBrush, rectangle);
                                    g.DrawRectangle(outline, rectangle);

                                    VelreNexUtilities.GraphicsHelper.DrawStringCentred(g, cmd.CommandLetter, b, blackBrush, rectangle);
                                }
                            }
                        }
                    }
                }
                finally {
                    if (outline != null) outline.Dispose();
                    if (outlinew != null) outlinew.Dispose();
                    if (b != null) b.Dispose();
                    if (whiteBrush != null) whiteBrush.Dispose();
                    if (blackBrush != null) blackBrush.Dispose();
                }
            }
            else {
                try {
                    if (this.Image == null) {
                        Graphics graphics = e.Graphics;

                        outline = new Pen(Color.Black, 1.0F);
                        // Despite its name this brush is black, so the message shows on the white
                        // background.
                        whiteBrush = new SolidBrush(Color.Black);
                        b = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);

                        // Drawn at a fixed (50, 50) offset, whatever the control size.
                        graphics.DrawString("Loading diagram...", b, whiteBrush, 50, 50);
                    }
                }
                finally {
                    if (b != null) b.Dispose();
                    if (outline != null) outline.Dispose();
                    if (whiteBrush != null) whiteBrush.Dispose();
                }
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Toggles the flash state and repaints, so the damage points are shown as white boxes with their command letters
        /// on one paint and hidden on the next. This gives the operator a visible clue as to where the hot points are.
        /// </summary>
        public void Flash() {
            // Each call flips the state, so the boxes appear on one call and vanish on the next;
            // Invalidate only queues the repaint.
            flash = !flash;
            this.Invalidate();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Icon points are drawn as control coordinates; centring the image adds no offset to them.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
