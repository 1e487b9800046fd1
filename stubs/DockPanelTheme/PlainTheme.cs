// Stand-in for a DockPanelSuite theme package (ThemeVS2003/2005/2012/2013/2015), which no
// registry serves: a minimal theme that only lets the docking panel show its content.
// Tabs and captions are plain text in rectangles; no animation, icons, drag indicators or
// auto-hide tabs. Set it on the DockPanel before any content is shown.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Factory f = new Factory();
            DockPanelExtender x = Extender;
            x.DockPaneFactory = f;
            x.DockPaneStripFactory = f;
            x.DockPaneCaptionFactory = f;
            x.AutoHideStripFactory = f;
            x.AutoHideWindowFactory = f;
            x.DockWindowFactory = f;
            x.FloatWindowFactory = f;
            x.DockPaneSplitterControlFactory = f;
            x.WindowSplitterControlFactory = f;
            x.DockIndicatorFactory = f;
            x.DockOutlineFactory = f;
            x.PaneIndicatorFactory = f;
            x.PanelIndicatorFactory = f;
        }

        private sealed class Factory :
            DockPanelExtender.IDockPaneFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IAutoHideStripFactory,
            DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IFloatWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show) { return new Pane(content, visibleState, show); }
            public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show) { return new Pane(content, floatWindow, show); }
            public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) { return new Pane(content, previousPane, alignment, proportion, show); }
            public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) { return new Pane(content, floatWindowBounds, show); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new Window(dockPanel, dockState); }
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane) { return new Float(dockPanel, pane); }
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) { return new Float(dockPanel, pane, bounds); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
            public DockOutlineBase CreateDockOutline() { return new Outline(); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new Indicator(); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new Indicator(); }
        }

        private sealed class Pane : DockPane
        {
            public Pane(IDockContent c, DockState s, bool show) : base(c, s, show) { }
            public Pane(IDockContent c, FloatWindow w, bool show) : base(c, w, show) { }
            public Pane(IDockContent c, DockPane p, DockAlignment a, double d, bool show) : base(c, p, a, d, show) { }
            public Pane(IDockContent c, Rectangle r, bool show) : base(c, r, show) { }
        }

        private sealed class Window : DockWindow
        {
            public Window(DockPanel p, DockState s) : base(p, s) { }
        }

        private sealed class Float : FloatWindow
        {
            public Float(DockPanel p, DockPane pane) : base(p, pane) { }
            public Float(DockPanel p, DockPane pane, Rectangle r) : base(p, pane, r) { }
        }

        // Document / tool window tabs: each tab is its text in a rectangle, left to right.
        private sealed class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane) { }

            // A left click activates the clicked tab's content (the base handler, not called, would
            // also start tab dragging). Under Mono the panel's focus tracking is off and
            // DockPanel.ActiveDocument is only refreshed by ResumeLayout, hence the Suspend/Resume.
            protected override void OnMouseDown(MouseEventArgs e)
            {
                int index = HitTest(e.Location);
                if (e.Button != MouseButtons.Left || index < 0) return;
                DockPane.DockPanel.SuspendLayout(true);
                Tabs[index].Content.DockHandler.Activate();
                DockPane.DockPanel.ResumeLayout(true, true);
            }

            protected override int MeasureHeight() { return Font.Height + 8; }
            /// <summary>
            /// An empty body here, so tabs that run past the strip's right edge stay out of sight;
            /// DockPanelSuite's own themes instead scroll the document tab strip to bring the tab
            /// into view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab t in Tabs)
                {
                    int w = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 16;
                    if (t == tab) return new Rectangle(x, 2, w, Height - 2);
                    x += w;
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab t in Tabs)
                {
                    Rectangle r = GetTabBounds(t);
                    bool active = t.Content == DockPane.ActiveContent;
                    if (active) e.Graphics.FillRectangle(SystemBrushes.Window, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, t.Content.DockHandler.TabText, Font, r, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }

            protected override void OnRefreshChanges() { Invalidate(); }
        }

        // Tool window caption: the caption text on a plain bar.
        private sealed class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }

            protected override int MeasureHeight() { return Font.Height + 6; }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(DockPane.IsActivated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
                Rectangle r = new Rectangle(4, 0, Width - 4, Height);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, r, SystemColors.ControlText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }

            protected override void OnRefreshChanges() { Invalidate(); }
        }

        // Auto-hide strips are not drawn; auto-hidden tool windows are not supported.
        private sealed class AutoHideStrip : AutoHideStripBase
        {
            public AutoHideStrip(DockPanel panel) : base(panel) { }
            protected override int MeasureHeight() { return 0; }
            protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
            protected override IDockContent HitTest(Point point) { return null; }

            // The panel sizes this strip over its whole area and relies on an empty Region to
            // keep it out of the way; Mono ignores Region on child controls, so stay zero-sized.
            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(0, 0, 0, 0, specified);
            }
        }

        private sealed class Outline : DockOutlineBase
        {
            /// <summary>
            /// Nothing is drawn while content is dragged, unlike DockPanelSuite's default outline,
            /// which shows a translucent shape where the content would dock.
            /// </summary>
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        // Drag indicators: invisible controls that never offer a dock target.
        private sealed class Indicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            public GraphicsPath DisplayingGraphicsPath { get { return new GraphicsPath(); } }
            public DockStyle Status { get; set; }
            public DockStyle HitTest(Point pt) { return DockStyle.None; }
        }
    }
}
