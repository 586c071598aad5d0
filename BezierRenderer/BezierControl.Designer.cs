namespace BezierRenderer {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class BezierControl : UserControl {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Name = "BezierControl";
            this.Load += BezierControl_Load;
        }

        public Point Pt1 {
            get => this.pt1;
            set {
                this.pt1 = value;
                Invalidate();
            }
        }

        public Point Pt2 {
            get => this.pt2;
            set {
                this.pt2 = value;
                Invalidate();
            }
        }

        public Point Pt3 {
            get => this.pt3;
            set {
                this.pt3 = value;
                Invalidate();
            }
        }

        public Point Pt4 {
            get => this.pt4;
            set {
                this.pt4 = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e) {
            var rect = new Rectangle(0, 0, Size.Width, Size.Height);
            using (var gradient = new LinearGradientBrush(rect, Color.Red, Color.Yellow, LinearGradientMode.BackwardDiagonal)) {
                e.Graphics.FillRectangle(gradient, rect);
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.DrawBezier(this.curvePen, this.pt1, this.pt2, this.pt3, this.pt4);
            e.Graphics.DrawEllipse(this.curvePen, pt1.X - 1, pt1.Y - 1, 3, 3);
            e.Graphics.DrawEllipse(this.curvePen, pt2.X - 1, pt2.Y - 1, 3, 3);
            e.Graphics.DrawEllipse(this.curvePen, pt3.X - 1, pt3.Y - 1, 3, 3);
            e.Graphics.DrawEllipse(this.curvePen, pt4.X - 1, pt4.Y - 1, 3, 3);
        }

        private void BezierControl_Load(object sender, EventArgs e) {
        }
    }
}
