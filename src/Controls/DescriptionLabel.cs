/*
 * A Label that paints everything itself. A 32-pixel strip on the left uses TitleBackColor and
 * shows Title written vertically. The label's Text is drawn to the right over BackColor, and a
 * dotted one-pixel frame goes around the client area. The property setters only store values and
 * do not call Invalidate, so a change shows at the next repaint. The constructor sets BackColor to
 * SystemColors.Info, the value named in the DefaultValue attribute on the BackColor override.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace TORRORIX.Base.Controls
{/// <summary>
    /// 该样式的标题左边有色块表示
    /// </summary>
    public class DescriptionLabel : Label
    {

        private Font titlefont = new Font("宋体", 12, FontStyle.Bold);
        private Color titleForeColor = Color.White;
        private Color titleBackColor = Color.Gray;

        private string strTitle = "说 明";

        /// <summary>
        /// 绘图区域
        /// </summary>
        private Rectangle drawrect;
        /// <summary>
        /// 边框绘图区
        /// </summary>
        private Rectangle frameRectangle;

        /// <summary>
        /// Pen for the outer frame. The constructor makes it dotted, so a pen assigned through
        /// PenFrame brings its own style instead.
        /// </summary>
        private Pen penFrame = new Pen(Color.Black);
        public Pen PenFrame
        {
            get { return penFrame; }
            set { penFrame = value; }
        }
        
        /// <summary>
        /// 设置或取得标题文本
        /// </summary>
        [DefaultValue("说 明"), Description("设置或取得标题文本")]
        public string Title
        {
            get { return strTitle; }
            set { strTitle = value; }
        }
        /// <summary>
        /// 设置或取得标题文本字体
        /// </summary>
        [DefaultValue(typeof(Font), "宋体, 12pt, style=Bold"), Description("设置或取得标题文本字体")]
        public Font TitleFont
        {
            get { return titlefont; }
            set { titlefont = value; }
        }
        /// <summary>
        /// 设置或取得标题文本颜色
        /// </summary>
        [DefaultValue(typeof(Color), "White"), Description("设置或取得标题文本颜色")]
        public Color TitleForeColor
        {
            get { return titleForeColor; }
            set { titleForeColor = value; }
        }
       /// <summary>
        /// 设置或取得标题文本背景颜色
       /// </summary>
        [DefaultValue(typeof(Color), "Gray"), Description("设置或取得标题文本背景颜色")]
        public Color TitleBackColor
        {
            get { return titleBackColor; }
            set { titleBackColor = value; }
        }

        /// <summary>
        /// Overridden only to attach a different DefaultValue. Getter and setter pass straight
        /// through to Label.
        /// </summary>
        [DefaultValue(typeof(Color), "Info")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }            
        }

        public DescriptionLabel()
        {
            this.BackColor = SystemColors.Info;
            
             penFrame.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }
      
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush titleBack = new SolidBrush(titleBackColor), back = new SolidBrush(this.BackColor),
                titleFore = new SolidBrush(titleForeColor), fore = new SolidBrush(this.ForeColor))
            using (StringFormat vertical = new StringFormat(StringFormatFlags.DirectionVertical))
            {
                // The strip is always 32 pixels wide, whatever TitleFont's size; a large title
                // font can overflow into the body area.
                g.FillRectangle(titleBack, 0, 0, 32, this.Height);
                g.FillRectangle(back, 32, 0, this.Width - 32, this.Height);

                // DirectionVertical lays the title out top-to-bottom, starting 6 pixels in and 4
                // pixels down.
                g.DrawString(strTitle, titlefont, titleFore, 6, 4, vertical);

                // The body starts at x=42 (the 32-pixel strip plus a 10-pixel gap) and y=10. For a
                // 400x100 label the rectangle is 42,10,358,90, which reaches exactly to the right
                // edge.
                drawrect = new Rectangle(42, 10, this.Width - 32 - 10, this.Height - 10);
                g.DrawString(this.Text, this.Font, fore, drawrect);
            }

            //绘制边框
            frameRectangle = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            // Drawn last so the frame sits on top of both fills. Width and height are reduced by
            // one because DrawRectangle also covers the right and bottom edge pixels; for example,
            // 400 wide spans pixels 0 to 399.
            g.DrawRectangle(penFrame, frameRectangle);
           
        }
    }
}
