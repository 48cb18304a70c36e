using System;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FoxCleaner
{
    public partial class WaitForm : Form
    {
        private System.Windows.Forms.Timer rotationTimer;
        private Image img;
        private int angle;

        /// <summary>
        /// This constructor only sets up the spinner and has no worker; OnLoad would start a null
        /// action.
        /// </summary>
        public WaitForm()
        {
            InitializeComponent();
            InitializeSpinner();
        }

        private void InitializeSpinner()
        {
            img = Properties.Resources.icons8_wait_32;
            angle = 0;

            // Setup the timer component
            rotationTimer = new System.Windows.Forms.Timer();
            rotationTimer.Interval = 100; // ms
            rotationTimer.Tick += new EventHandler(rotationTimer_Tick);
            rotationTimer.Enabled = true;
        }

        private void rotationTimer_Tick(object sender, EventArgs e)
        {
            // At 100 ms per tick and 10 degrees per step the icon turns once every 3.6 seconds.
            angle += 10;
            this.Refresh();
        }

        /// <summary>
        /// Draws the icon rotated about its centre, 15 pixels from the left and centred vertically.
        /// </summary>
        private void WaitForm_Paint(object sender, PaintEventArgs e)
        {
            if (img == null)
                InitializeSpinner();

            Bitmap bmp = new Bitmap(img.Width, img.Height);
            Graphics gfx = Graphics.FromImage(bmp);
            gfx.TranslateTransform(bmp.Width / 2, bmp.Height / 2);
            gfx.RotateTransform(angle);
            gfx.TranslateTransform(-bmp.Width / 2, -bmp.Height / 2);
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(img, 0, 0);
            gfx.Dispose();
            e.Graphics.TranslateTransform(15, this.Height / 2);
            e.Graphics.DrawImage(bmp, 0, -(bmp.Height / 2));
            bmp.Dispose();
        }

        public Action Worker { get; set; }

        /// <summary>
        /// What the worker threw, or null when it ran to the end; read it once the form has closed.
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// The worker is required; it runs when the form loads.
        /// </summary>
        public WaitForm(Action worker)
        {
            InitializeComponent();

            if (worker == null)
                throw new ArgumentNullException();

            Worker = worker;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Closing is posted back to the UI context because the form must be closed on its own
            // thread.
            Task.Factory.StartNew(Worker).ContinueWith(t =>
            {
                Error = t.Exception?.InnerException;
                Close();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Rotates by angle degrees about offset into a new bitmap of the same size, so corners can
        /// be cut off.
        /// </summary>
        public static Bitmap RotateImage(Image image, PointF offset, float angle)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            //create a new empty bitmap to hold rotated image
            Bitmap rotatedBmp = new Bitmap(image.Width, image.Height);
            rotatedBmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            //make a graphics object from the empty bitmap
            Graphics g = Graphics.FromImage(rotatedBmp);

            //Put the rotation point in the center of the image
            g.TranslateTransform(offset.X, offset.Y);
            
            //rotate the image
            g.RotateTransform(angle);

            //move the image back
            g.TranslateTransform(-offset.X, -offset.Y);

            //draw passed in image onto graphics object
            g.DrawImage(image, new PointF(0, 0));
            g.Dispose();

            return rotatedBmp;
        }

    }
}
