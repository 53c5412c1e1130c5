namespace WM5Pearl.PearlUserControls.Damage
{
    #region Using(11)

    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using WM5Pearl.Forms;
    using WM5Pearl.PearlUserControls.Display;
    using WM5PearlClassLibrary;
    using WM5PearlClassLibrary.Damage;
    using WM5PearlClassLibrary.Damage.DTO;
    using VelreNexUtilities;

    #endregion Using



    /// <summary>
    /// Implements a <see cref="DamagePictureBox"/>.
    /// </summary>
    public class DamagePictureBox : ScalingPictureBox
    {
        #region Fields (4) 

        /// <summary>
        /// The components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Toggled by Flash; markers are drawn only while it is true, so repeated calls make them
        /// blink.
        /// </summary>
        private bool flash = false;
        /// <summary>
        /// Keyed by string; each command supplies its own letter and marker positions.
        /// </summary>
        private Dictionary<string, DamageCommand> commands;
        /// <summary>
        /// Guards the dictionary reference so a new set of commands is not swapped in while markers
        /// are being drawn.
        /// </summary>
        private object syncLock = new object();

        #endregion Fields 

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DamagePictureBox"/> class.
        /// </summary>
        public DamagePictureBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DamagePictureBox"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public DamagePictureBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        #endregion Constructors 

        #region Properties (1) 
        /// <summary>
        /// Gets or sets the commands.
        /// </summary>
        /// <value>The commands.</value>
        public Dictionary<string, DamageCommand> Commands
        {
            get 
            { 
                return commands; 
            }
            set
            {
                lock (syncLock)
                {
                    commands = value;
                }
            }
        }

        #endregion Properties 

        #region Methods (8)


        #region Protected Methods (2) 

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.PictureBox"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            
            base.Dispose( disposing );
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains information about the control to paint.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The diagram image is painted first so markers and text land on top of it.
            base.OnPaint(e);
            // When flash is off or no commands are set, only the loading text can appear, and only
            // while there is no image.
            if (flash && commands != null)
                DrawDamageDiagram(e);
            else
                DrawLoadingDiagram(e);
        }
        #endregion Protected Methods 

        #region Private Methods (5) 

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DamagePictureBox
            // 
            this.BackColor = System.Drawing.Color.White;
            this.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the loading diagram.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void DrawLoadingDiagram(PaintEventArgs e)
        {
            if (Image == null)
            {
                Graphics g = e.Graphics;
                using (Pen p = new Pen(Color.Black, 1))
                using (SolidBrush fontBrush = new SolidBrush(Color.Black))
                using (Font fnt = MakeFont(10))
                {
                    // The text position is given in image coordinates and mapped through the
                    // current scaling.
                    Point pt = ImageToClient(new Point(50, 50));
                    g.DrawString("Loading diagram...", fnt, fontBrush, pt.X, pt.Y);
                }
            }
        }
        /// <summary>
        /// Draws the damage diagram.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void DrawDamageDiagram(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Pen p = new Pen(Color.Black, 1))
            using (SolidBrush b = new SolidBrush(Color.White))
            using (SolidBrush fontBrush = new SolidBrush(Color.Black))
            using (Font fnt = MakeFont(19))
            {
                DrawDamageDiagramItems(g, b, p, fnt, fontBrush);
            }

        }

        /// <summary>
        /// Draws the damage diagram items.
        /// </summary>
        /// <param name="g">The graphics context.</param>
        /// <param name="b">The brush.</param>
        /// <param name="p">The pen.</param>
        /// <param name="f">The font.</param>
        /// <param name="fontBrush">The font brush.</param>
        private void DrawDamageDiagramItems(Graphics g, Brush b, Pen p, Font f, Brush fontBrush)
        {
            // Each marker is a 26x26 box in image coordinates, shifted up and left by 6; a point
            // at (100, 40) gives a box from (94, 34) to (120, 60) before scaling.
            Size iconSize = new Size(26, 26);
            Point offset = new Point(6, 6);
            lock (syncLock)
            {
                foreach(KeyValuePair<string, DamageCommand> commandItem in commands)
                {
                    DamageCommand command = commandItem.Value;
                    // Commands without damage draw nothing, even if they carry icon points.
                    if (command.HasDamage)
                    {
                        foreach (Location location in command.IconPoints)
                        {
                            int x = (location.X) - offset.X;
                            int y = (location.Y) - offset.Y;
                            // The box is scaled to control coordinates, so markers stay aligned
                            // with the scaled diagram.
                            Rectangle r = ImageToClient(new Rectangle(x, y, iconSize.Width, iconSize.Height));
                            g.FillRectangle(b, r);
                            g.DrawRectangle(p, r);
                            // The letter is centred in the white, outlined box so every marker
                            // carries its command's letter.
                            GraphicsHelper.DrawStringCentred(g, command.CommandLetter, f, fontBrush, r);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the font.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns>A <see cref="Font"/> instance.</returns>
        private Font MakeFont(float size)
        {
            // Callers own the returned font and must dispose it.
            return new Font(
                FontFamily.GenericSansSerif, 
                size,
                FontStyle.Bold);
        }
        #endregion Private Methods 

        #region Public Methods (1) 

        /// <summary>
        /// Causes the diagram to Flash
        /// </summary>
        public void Flash()
        {
            // Each call flips visibility and repaints; a timer calling this repeatedly produces
            // the flashing.
            flash = !flash;
            Invalidate();
        }
        #endregion Public Methods 

        #endregion Methods 
    }
}
