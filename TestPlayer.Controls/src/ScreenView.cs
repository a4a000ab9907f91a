using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using SupportLib;
using System.Drawing.Drawing2D;

namespace TestPlayer.Controls
{
    /// <summary>
    /// Same as a DocumentViewBase, but able to display a screenshot
    /// </summary>
    public class ScreenView : DocumentViewBase
    {
        private string _screenFileMarker = "";


        /// <summary>
        /// Get the screen number associated with this document
        /// </summary>
        public int ScreenNumber
        {
            get
            {
                // -1 means no screen is attached, as happens with the designer constructor.
                if (_screen == null)
                    return -1;

                return _screen.ScreenNumber;
            }
        }

        /// <summary>
        /// Get or set the history list for this screen
        /// </summary>
        public BindingSource HistoryList
        {
            get { return bindingSourceHistory; }
            set { bindingSourceHistory = value; }
        }

        public ScreenView()
        {
            InitializeComponent();
        }

        private SupportLib.ScreenDetails _screen;
        private PlayerForm _parent;
        public ScreenView(PlayerForm parentForm, DockPanel dockPanel, SupportLib.ScreenDetails screen)
            : base(dockPanel)
        {
            // Create the object
            InitializeComponent();

            // Remember some things
            _parent = parentForm;
            _screen = screen;
            // Built from the screen number, for example "D2" for screen 2.
            _screenFileMarker = "D" + _screen.ScreenNumber.ToString();

            // The tab title marks the primary monitor, for example "Screen 1 (Primary)".
            Text = "Screen " + _screen.ScreenNumber.ToString() + (_screen.Primary ? " (Primary)" : "");
        }

        /// <summary>
        /// Set/Get timestamp
        /// </summary>
        private string _timeStamp = null;
        public string TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;

                // Each new timestamp reloads the image from disk right away, so _parent and
                // _screen must already be set, which the parameterless constructor never does.
                ShowImage();
            }
        }

        /// <summary>
        /// Shows the screen image for this screen
        /// </summary>
        private void ShowImage()
        {
            // Get the filename of the screen file for this timestamp
            string fileName = FileHelper.GetFileName(_parent.LogPath, this.TimeStamp, _screen.ScreenNumber) + 
                              Properties.Settings.Default.ImageFileExtension;
            // The bitmap shown for the previous timestamp is released once it is replaced.
            Image previousImage = pictureBox.Image;

            // Does the file exit?
            if (File.Exists(fileName))
            {
                // Get the bitmap
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                // Copying into a new Bitmap and disposing the loaded Image releases the file lock
                // that Image.FromFile holds, and gives a bitmap that Graphics.FromImage can draw
                // the cursor onto.
                using (Image img = Image.FromFile(fileName))
                {
                    pictureBox.Image = new Bitmap(img);
                }

                // Do we need to draw the mouse cursor?
                HistoryEntry entry = this.HistoryList.Current as HistoryEntry;
                // The setting and the parent's ShowMouse flag must both be on for the cursor to be
                // drawn. DrawMouseCursor checks the second one.
                if (Properties.Settings.Default.ShowMouseCursor)
                    DrawMouseCursor(entry);
            }
            else
            {
                // File not found
                pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                // CenterImage keeps the small "not found" picture at its own size instead of
                // zooming it to fill the pane.
                pictureBox.Image = Properties.Resources.NotFound;
            }

            if (previousImage != null) previousImage.Dispose();
        }

        /// <summary>
        /// Draw the cursor on the image of the screen
        /// </summary>
        /// <param name="entry">Current event entry</param>
        private void DrawMouseCursor(HistoryEntry entry)
        {
            // Only for mouse events and only if we said to show the mouse
            if (entry.IsMouseEvent == false ||
                _parent.ShowMouse == false)
                return;
            // Events on other monitors are skipped, so only the screen that holds the pointer
            // draws the target.
            if (_screen.Bounds.Contains(entry.X.Value, entry.Y.Value) == false)
                return;

            // Draw a mouse "target"
            using (Graphics dc = Graphics.FromImage(pictureBox.Image))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                // Cursor (just two lines)
                int size = 10;
                // Event coordinates are in virtual-desktop space; subtracting the screen's origin
                // maps them onto this screen's image. For example, bounds at X=1920 and an event
                // at X=2000 give image X=80.
                Point point = new Point(entry.X.Value - _screen.Bounds.X, entry.Y.Value - _screen.Bounds.Y);
                dc.DrawLine(pen, point.X - size, point.Y, point.X + size, point.Y);
                dc.DrawLine(pen, point.X, point.Y - size, point.X, point.Y + size);

                // Circle around it
                Rectangle rect = new Rectangle(point.X - size, point.Y - size, size * 2, size * 2);
                dc.DrawEllipse(pen, rect);

                // Caption for the event, slip it a little above the center
                int pixelSizeInInchesEquivalent = 40;
                // Converts 40 pixels to points at the image's vertical DPI. At 96 DPI this gives
                // 40 * 72 / 96 = 30 points.
                float pointSizeInInchesEquivalent = pixelSizeInInchesEquivalent * 72 / dc.DpiY;
                Point textLocation = new Point(entry.X.Value - _screen.Bounds.X,
                                               entry.Y.Value - _screen.Bounds.Y - (int)(pixelSizeInInchesEquivalent / 2.25));
                DrawOutlinedText(dc, pointSizeInInchesEquivalent, textLocation, pictureBox.Image.Size, 
                                 "< " + entry.EventName, entry.EventName + " >");
            }
        }

        /// <summary>
        /// Draw a string with outline on the graphics object.  If writing the text centered on the 
        /// location causes the text to be off the page, then back up some and write it right-aligned.
        /// </summary>
        private void DrawOutlinedText(Graphics g, float textSizePoints, Point location, Size drawingSize, string textNormal, string textRightEdge)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Draw the text with the outline
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(Color.Black, 2))
            {
                // The size is taken as em height in the path's units, which here is the image's
                // pixels.
                path.AddString(textNormal, new FontFamily("Arial"), (int)FontStyle.Bold, textSizePoints, location, sf);
                // The caption starts at the pointer and runs to the right. If it would pass the
                // image's right edge, it is laid out again right-aligned so that it ends at the
                // pointer, and the arrow is moved to point back at it.
                if (path.GetBounds().Right > drawingSize.Width)
                {
                    path.Reset();
                    sf.Alignment = StringAlignment.Far;
                    path.AddString(textRightEdge, new FontFamily("Arial"), (int)FontStyle.Bold, textSizePoints, location, sf);
                }

                g.FillPath(Brushes.White, path);
                g.DrawPath(pen, path);
            }
        }

        #region --- Default Code ---

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.bindingSourceHistory = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(589, 406);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // DocumentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 406);
            this.Controls.Add(this.pictureBox);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DocumentView";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.BindingSource bindingSourceHistory;

        #endregion
    }
}
