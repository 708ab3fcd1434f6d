/*
 * Builds the one main window, with a Tools menu, a toolbar and a status strip. Its controls are
 * public fields so the toolbar, menu, status and option services can fill and change them.
 * Instance creates the form on first read. The constructor lays out the controls, has the services
 * build the toolbar, the tool menu and the status strip, and then loads the saved options.
 */
using System.Windows.Forms;
using TORRORIX.Base.Config;
using TORRORIX.Base.Menu;
using TORRORIX.Base.StatusBar;
using TORRORIX.Base.ToolBar;

namespace TORRORIX.Base
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public class MainForm : Form
    {
        private static MainForm instance = null;

        public MenuStrip menuBar;
        public ToolStripMenuItem menuTools;
        public ToolStripSeparator menuToolsSeparator;
        public ToolStripMenuItem menuOption;
        public ToolStrip toolBar;
        public StatusStrip statusBar;
        public ToolStripStatusLabel statusMsg;
        public ToolStripStatusLabel statusUserNO;
        public ToolStripProgressBar statusProgress;
        public ToolStripStatusLabel statusCapsLock;
        public ToolStripStatusLabel statusInsert;
        public ToolStripStatusLabel statusDateTime;

        /// <summary>
        /// 唯一的主窗体，首次读取时创建
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MainForm();
                }
                return instance;
            }
        }

        private MainForm()
        {
            // Set before the calls below, since each of them reads Instance.
            instance = this;
            InitializeComponent();
            ToolbarService.CreateToolbar(toolBar);
            MenuService.UpdateCustomizeToolMenu();
            StatusService.Init();
            // Loaded last, once the toolbar and status strip exist, because the saved options
            // decide whether those bars are shown.
            OptionService.LoadOptions();
        }

        public bool ToolbarVisible
        {
            get { return toolBar.Visible; }
            set { toolBar.Visible = value; }
        }

        public bool StatusbarVisible
        {
            get { return statusBar.Visible; }
            set { statusBar.Visible = value; }
        }

        private void InitializeComponent()
        {
            this.menuBar = new MenuStrip();
            this.menuTools = new ToolStripMenuItem("工具(&T)");
            this.menuToolsSeparator = new ToolStripSeparator();
            this.menuOption = new ToolStripMenuItem("选项(&O)...");
            this.toolBar = new ToolStrip();
            this.statusBar = new StatusStrip();
            this.statusMsg = new ToolStripStatusLabel();
            this.statusUserNO = new ToolStripStatusLabel();
            this.statusProgress = new ToolStripProgressBar();
            this.statusCapsLock = new ToolStripStatusLabel();
            this.statusInsert = new ToolStripStatusLabel();
            this.statusDateTime = new ToolStripStatusLabel();
            this.menuBar.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuBar
            // 
            this.menuOption.Click += delegate { OptionService.ShowOption(); };
            this.menuTools.DropDownItems.AddRange(new ToolStripItem[] { this.menuToolsSeparator, this.menuOption });
            this.menuBar.Items.Add(this.menuTools);
            // 
            // statusBar
            // 
            this.statusMsg.Spring = true;
            this.statusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusBar.Items.AddRange(new ToolStripItem[] { this.statusMsg, this.statusUserNO, this.statusProgress, this.statusCapsLock, this.statusInsert, this.statusDateTime });
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.menuBar);
            this.Controls.Add(this.statusBar);
            this.MainMenuStrip = this.menuBar;
            this.Text = ApplicationInfo.ApplicationName + " " + ApplicationResources.MajorVersion + "." + ApplicationResources.MinorVersion;
            this.menuBar.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
