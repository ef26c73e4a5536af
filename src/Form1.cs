/*
 * A side-panel window that hosts an Awesomium web view showing a local HTML page from the
 * application folder. The constructor restores the saved size from Settings, fills the form with
 * the web control, and sets the start location to Left or Right according to the LeftSide setting.
 * It also creates a web session with a Cache folder beside the executable and points the control
 * at the page. Resize writes the current size back to Settings. Load calls Register and, unless
 * Fixed is set, calls Unregister one second later from a background thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Awesomium.Core;
using Awesomium.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using MovingPanel.Properties;

namespace MovingPanel
{
    public class Form1 : CMovingForm
    {
        private WebSession session;
        private Awesomium.Windows.Forms.WebControl webControl1;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            this.webControl1 = new Awesomium.Windows.Forms.WebControl();
            this.Controls.Add(this.webControl1);
            this.StartLocation = CMovingForm.EStartLocation.Left;
            this.BackColor = Color.FromArgb(237, 237, 239);
            Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            int w = Settings.Default.width;
            int h = Settings.Default.height;
            // A width or height of 0 counts as no saved size: the form becomes 300 px wide with
            // the full working-area height, and that size is stored so later runs reuse it.
            if (w == 0 || h == 0)
            {
                this.Bounds = new System.Drawing.Rectangle(r.Left, r.Top, 300, r.Height);
                Settings.Default.width = 300;
                Settings.Default.height = r.Height;
                Settings.Default.Save();
            }
            else
            {
                this.Bounds = new System.Drawing.Rectangle(r.Left, r.Top, w, h);
            }

            // The control starts 2 px in from the left and is 4 px narrower than the form, leaving
            // a 2 px strip on each side; the anchors keep that margin as the form resizes.
            this.webControl1.Bounds = new System.Drawing.Rectangle(2, 0, this.Width-4, this.Height);
            this.webControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            if (!Settings.Default.LeftSide)
            {
                this.StartLocation = CMovingForm.EStartLocation.Right;
            }

            var appPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            this.session = WebCore.CreateWebSession(appPath + Path.DirectorySeparatorChar + "Cache", new WebPreferences
            {
                SmoothScrolling = true,
                WebGL = true,
                EnableGPUAcceleration = true,
                FileAccessFromFileURL = true,
                UniversalAccessFromFileURL = true
            });
            this.webControl1.WebSession = session;
            // When run from a Release folder, the Replace loads the Debug folder's page instead,
            // e.g. C:\app\bin\Release\WinPanel\index.html becomes
            // C:\app\bin\Release\..\Debug\WinPanel\index.html.
            var url = String.Format("file:///{0}\\WinPanel\\index.html", appPath).Replace("\\Release\\", "\\Release\\..\\Debug\\");

            this.webControl1.Source = new Uri(url);
        }

        public void Logout()
        {
            // The loaded page must define window.logout for this call to do anything.
            this.webControl1.ExecuteJavascript("window.logout();");
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // The handler is attached in InitializeComponent before the constructor sets Bounds,
            // so the startup sizing is saved here as well.
            Settings.Default.width = this.Width;
            Settings.Default.height = this.Height;
            Settings.Default.Save();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Register();
            if (!Settings.Default.Fixed)
            {
                // Unregister runs off the UI thread after a one-second delay; a true Fixed setting
                // skips it.
                new Thread(() =>
                {
                    Thread.Sleep(1000);
                    this.Unregister();
                }).Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 700);
            this.Location = new System.Drawing.Point(100, 150);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.Form1_Resize);
        }
    }
}
