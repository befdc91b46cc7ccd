/*
 * Draws a horizontal strip of module headers as tabs and reports which one the user clicks.
 * LoadLanguage rebuilds the item list from a set of header keys, and takes each caption from the
 * shared lmResource header dictionary. AddItem places each item to the right of the ones before
 * it, sized by measuring its text. Render paints every item from those stored rectangles, colours
 * it by its key and highlights the one whose key equals SelectedIndex. Clicks map a point back to
 * a key through the same rectangles, so until LoadLanguage runs only the outer frame is drawn and
 * clicks select nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using renbeRen.Properties;
using renleTec;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// SelectedIndex and SelectedIndexChanged carry an item's key, the header number it was added
    /// with, not its position in the strip. With the list built by AddH6Item the second tab has key
    /// 2, not 1.
    /// </summary>
    [ToolboxItem(true)]
    [DefaultEvent("SelectedIndexChanged")]
    public class lmModuleSelect : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Used both for measuring in AddItem and for drawing in Render. If it changes after
        /// LoadLanguage, the stored widths stay stale until LoadLanguage runs again.
        /// </summary>
        public static Font textfont = new Font("宋体", 14.0f, FontStyle.Regular, GraphicsUnit.Pixel, 134);

        public static Pen OuterFramePen = new Pen(Color.Black);
        public static Pen WhitePen = new Pen(Color.White);
        public static Brush normalBackBrush = new SolidBrush(Color.FromArgb(238, 238, 238));
        public static Brush SelectedBrush = new SolidBrush(Color.White);
        public static Brush MusicForeBrush = new SolidBrush(Color.FromArgb(51, 153, 102));
        public static Brush MICForeBrush = new SolidBrush(Color.FromArgb(102, 51, 255));
        public static Brush BlackBrush = new SolidBrush(Color.Black);
        public static Brush normalTextBrush = new SolidBrush(SystemColors.ControlText);
        public static Brush selectedTextBrush = new SolidBrush(Color.White);
        /// <summary>
        /// Shared by every instance and every draw call; each constructor re-applies the same
        /// centre alignment to it.
        /// </summary>
        public static StringFormat sf = new StringFormat();

        /// <summary>
        /// Items in left-to-right order. Each rectangle starts where the earlier ones end, so
        /// currWidth and hit testing depend on this order.
        /// </summary>
        List<lmSelectItem> itemList = new List<lmSelectItem>();

        public event EventHandler<EventArgs> SelectedIndexChanged;

        /// <summary>
        /// -1 means no item is highlighted; it is also what a click outside every item yields.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Shared lmResource instance whose _headerDict supplies each item's caption by key.
        /// </summary>
        public renleTec.lmResource resource = renleTec.lmResource.GetInstance();

        public lmModuleSelect()
        {
            InitializeComponent();

            // Owner drawing with double buffering stops the strip from flickering. ResizeRedraw
            // repaints on every size change, and Selectable lets the control take focus when
            // clicked.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            sf.LineAlignment = StringAlignment.Center; sf.Alignment = StringAlignment.Center;
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Render(e.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps every item rectangle one pixel shorter than the control, so hit testing covers
            // only the area above the bottom frame line.
            FixHeight();
        }

        private bool _isAllowChanged = true;

        [DefaultValue(true)]
        public bool isAllowChanged
        {
            get { return _isAllowChanged; }
            set { _isAllowChanged = value; }
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // When this is cleared, clicks do nothing, but code can still set SelectedIndex.
            if (_isAllowChanged)
            {
                // A click that misses every item gives -1 and so clears the selection.
                SelectedIndex = CalcMouseHoverIndex(e.Location);
            }
        }

        public int SelectedIndex
        {
            set
            {
                // Assigning the same key again neither repaints nor raises the event. No range
                // check is made, so a key with no matching item just leaves nothing highlighted.
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    this.Invalidate();
                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
            get
            {
                return _selectedIndex;
            }
        }

        /// <summary>
        /// Returns the key of the first item whose rectangle holds the point. A point to the right
        /// of the last item, at any height, maps to that last item, so the empty space at the end
        /// of the strip counts as part of it. Anything else, such as the bottom pixel row once
        /// FixHeight has shortened the items, gives -1.
        /// </summary>
        private int CalcMouseHoverIndex(Point pt)
        {
            foreach (lmSelectItem item in itemList)
            {
                if (item._rectangle.Contains(pt))
                {
                    return item._index;
                }
            }

            int itemCount = itemList.Count;
            // Example: with items totalling 300 pixels wide, a click at X = 305 returns the last
            // item's key.
            if (itemCount > 0 && pt.X >= itemList[itemCount -1]._rectangle.Right)
                return itemList[itemCount - 1]._index;

            return -1;
        }



        /// <summary>
        /// Writes through the public _rectangle field in place. This works only because it is a
        /// field of a class; if it became a property, the returned Rectangle copy could not be
        /// assigned to.
        /// </summary>
        private void FixHeight()
        {
            foreach (lmSelectItem item in itemList)
            {
                item._rectangle.Height = this.Height - 1;
            }
        }
        private void Render(Graphics g)
        {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;            
            
            // isCN is true when the configured default language is the first entry of
            // LanguageList. It only shifts caption positions by a pixel or two.
            lmConfig lConfig = lmConfig.GetInstance();
            bool isCN = (lConfig.defaultLanguage == lmConfig.GetInstance().LanguageList[0]);

            // The frame is drawn one pixel inside the width and height, so its right and bottom
            // lines land on the last visible column and row.
            Rectangle rt = this.ClientRectangle;
            rt.Width -= 1;
            rt.Height -= 1;
            g.DrawRectangle(OuterFramePen, rt);

            if (itemList.Count == 0)
                return;

            int index = itemList[itemList.Count - 1]._index;

            Point p1;
            Point p2;

            foreach (lmSelectItem item in itemList)
            {
                index = item._index;
                Rectangle rect = item._rectangle;

                // Insets the item area so fills stay inside the frame and the split lines: a 50 by
                // 21 rectangle at X 100, Y 0 becomes 47 by 17 at (102, 2).
                rect.X += 2; rect.Y += 2; rect.Width -= 3; rect.Height -= 4; 
                Rectangle rect1 = rect;

                if (index == _selectedIndex)
                {

                    // Selected items get the bitmap background scaled to the inset rectangle, plus
                    // white text.
                    g.DrawImage(Resources.SelectedBackground, rect);
                    
                    // With the first language active, the selected caption is drawn two pixels
                    // lower.
                    if (isCN)
                    {
                        if ((index != 1) || (index != 3))
                        {
                            rect1.Y += 2;
                        }
                    }

                    g.DrawString(item._name, textfont, selectedTextBrush, rect1, sf);

                }
                else
                {

                    // Unselected items lose one more pixel of height before the grey fill, which
                    // leaves a gap above the bottom frame line.
                    rect.Height -= 1;
                    g.FillRectangle(normalBackBrush, rect);
                    
                        // Unselected captions are coloured by key: 0 and 1 with MusicForeBrush, 2
                        // and 3 with MICForeBrush, and any other key black. With the first
                        // language the text drops two pixels, but keys 1 and 3 move back up one, a
                        // net shift of one.
                        if (isCN)
                        {
                            rect1.Y += 2;
                            if ((index >= 0) && (index <= 1))
                            {
                                if (index == 0)
                                {
                                    g.DrawString(item._name, textfont, MusicForeBrush, rect1, sf);
                                }
                                else
                                {
                                    rect1.Y -= 1;
                                    g.DrawString(item._name, textfont, MusicForeBrush, rect1, sf);
                                }
                            }
                            else if ((index >= 2) && (index <= 3))
                            {
                                if (index == 2)
                                {
                                    g.DrawString(item._name, textfont, MICForeBrush, rect1, sf);
                                }
                                else
                                {
                                    rect1.Y -= 1;
                                    g.DrawString(item._name, textfont, MICForeBrush, rect1, sf);
                                }

                            }
                            else
                            {
                                g.DrawString(item._name, textfont, BlackBrush, rect1, sf);
                            }

                        }
                        else
                        {
                            if ((index >= 0) && (index <= 1))
                            {
                                g.DrawString(item._name, textfont, MusicForeBrush, rect1, sf);
                            }
                            else if ((index >= 2) && (index <= 3))
                            {
                                g.DrawString(item._name, textfont, MICForeBrush, rect1, sf);
                            }
                            else
                            {
                                g.DrawString(item._name, textfont, BlackBrush, rect1, sf);
                            }
                        }

                }
                //Draw split line
                if ((index > 0) && (index != 1) && (index != 3))
                {
                    // A vertical line at the item's left edge separates it from its neighbour. Key
                    // 0 at the far left gets no line, and keys 1 and 3 get none either, so they
                    // stay visually joined to keys 0 and 2.
                    p1 = new Point(item._rectangle.Left, 0);
                    p2 = new Point(item._rectangle.Left, item._rectangle.Bottom);
                    g.DrawLine(OuterFramePen, p1, p2);
                }
            }
        }

        private void lmModuleSelect_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Init form control data
        /// </summary>
        public void InitUIFormData()
        {
            //Load language string resource
            LoadLanguage();
        }
        ///<summary>
        /// Load language string resource
        ///</summary>
        public void LoadLanguage()
        {
            // The list must start empty because AddItem places each new item at currWidth;
            // leftover items would push the rebuilt ones to the right.
            itemList.Clear();

            List<int> moduleIndex = new List<int>();

            // The order in which AddH6Item adds keys becomes the left-to-right order of the tabs.
            AddH6Item(moduleIndex);

            foreach (int i in moduleIndex)
            {
                // Captions come from _headerDict by key, so changing an entry there changes that
                // tab's text and width on the next call.
                AddItem(resource._headerDict[i], i);
            }
            
            // The extra pixel makes room for the frame's right line. Items totalling 300 pixels
            // give Width 301, and Render draws that line at X 300, just past the last item.
            this.Width = currWidth + 1;
        }

        /// <summary>
        /// Adds keys 0, 2, 4, 5 and 6, then 7 only when AUX linkage is off, then 8 and 9. When
        /// linkage is on, key 7 is left out and key 6's caption in the shared dictionary is
        /// replaced by the AUXLinkageHeader string; that replacement stays for later lookups.
        /// </summary>
        private void AddH6Item(List<int> moduleIndex)
        {
            moduleIndex.Add(0); //Music Header
            moduleIndex.Add(2); //MIC Header
            moduleIndex.Add(4); //ECHO Header
            moduleIndex.Add(5); //HDMI Header
            moduleIndex.Add(6); //AUX Header
            if (renleTec.lmModules.GetInstance().auxIsLinkage)
            {
                resource._headerDict[6] = renleTec.lmResource.GetInstance()._strDict["AUXLinkageHeader"];
            }
            else
            {
                moduleIndex.Add(7); //AUX Effect Header
            }
            moduleIndex.Add(8); //FX Header
            moduleIndex.Add(9); //SYSTEM Header
        }
        /// <summary>
        /// Same pattern as AddH6Item, with keys 1 and 3 added after 0 and 2.
        /// </summary>
        private void AddAXOrDefaultItem(List<int> moduleIndex)
        {
            moduleIndex.Add(0); //Music Header
            moduleIndex.Add(1); //Music Effect Header
            moduleIndex.Add(2); //MIC Header
            moduleIndex.Add(3); //MIC Effect Header
            moduleIndex.Add(4); //ECHO Header
            moduleIndex.Add(5); //HDMI Header
            moduleIndex.Add(6); //AUX Header
            if (renleTec.lmModules.GetInstance().auxIsLinkage)
            {
                resource._headerDict[6] = renleTec.lmResource.GetInstance()._strDict["AUXLinkageHeader"];
            }
            else
            {
                moduleIndex.Add(7); //AUX Effect Header
            }
            moduleIndex.Add(8); //FX Header
            moduleIndex.Add(9); //SYSTEM Header
        }

        /// <summary>
        /// Like the list above but without key 8.
        /// </summary>
        private void AddA80Item(List<int> moduleIndex)
        {
            moduleIndex.Add(0); //Music Header
            moduleIndex.Add(1); //Music Effect Header
            moduleIndex.Add(2); //MIC Header
            moduleIndex.Add(3); //MIC Effect Header
            moduleIndex.Add(4); //ECHO Header
            moduleIndex.Add(5); //HDMI Header
            moduleIndex.Add(6); //AUX Header
            if (renleTec.lmModules.GetInstance().auxIsLinkage)
            {
                resource._headerDict[6] = renleTec.lmResource.GetInstance()._strDict["AUXLinkageHeader"];
            }
            else
            {
                moduleIndex.Add(7); //AUX Effect Header
            }
            moduleIndex.Add(9); //SYSTEM Header
        }

        /// <summary>
        /// Fixed list with no linkage check: key 7 is always included and key 6's caption is never
        /// replaced.
        /// </summary>
        private void AddK100Item(List<int> moduleIndex)
        {
            moduleIndex.Add(0); //Music Header
            moduleIndex.Add(2); //MIC Header
            moduleIndex.Add(4); //ECHO Header
            moduleIndex.Add(5); //HDMI Header
            moduleIndex.Add(6); //AUX Header
            moduleIndex.Add(7); //AUX Effect Header
            moduleIndex.Add(8); //FX Header
            moduleIndex.Add(9); //SYSTEM Header
        }
        /// <summary>
        /// Places the item at the current right edge of the strip. Its width is the rounded-up
        /// measured caption plus 4 pixels, and its height is the full client height until FixHeight
        /// trims it on the next resize. A caption measuring 41.3 pixels gives width 46.
        /// </summary>
        private void AddItem(string name, int index)
        {
            Rectangle rect = new Rectangle();
            rect.X = currWidth; rect.Y = 0;
            using (Graphics g = this.CreateGraphics())
                rect.Width = Size.Ceiling(g.MeasureString(name, textfont)).Width + 4;
            rect.Height = this.ClientRectangle.Height;
            itemList.Add(new lmSelectItem(name, rect, index));
        }

        /// <summary>
        /// Sum of all item widths, recomputed on every read. It is both the X position of the next
        /// item and the width LoadLanguage assigns.
        /// </summary>
        public int currWidth
        {
            get
            {
                int totalWidth = 0;

                foreach (lmSelectItem item in itemList)
                {
                    totalWidth += item._rectangle.Width;
                }
                
                return totalWidth;
            }
        }

        private System.ComponentModel.IContainer components;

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
            // 
            // lmModuleSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "lmModuleSelect";
            this.Size = new System.Drawing.Size(235, 22);
            this.Load += new System.EventHandler(this.lmModuleSelect_Load);
            this.ResumeLayout(false);

        }
    }


    /// <summary>
    /// Plain holder for one tab: its caption, layout rectangle and key. The fields are public and
    /// mutable so the selector can adjust rectangles in place.
    /// </summary>
    public class lmSelectItem
    {
        public Rectangle _rectangle;
        public int _index;
        public string _name = string.Empty;

        public lmSelectItem(string name, Rectangle rectangle, int index)
        {
            _name = name;
            _rectangle = rectangle;
            _index = index;
        }
    }
}
