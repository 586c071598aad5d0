/*
 * Keeps four control points and a blue pen as private state of a user control whose constructor
 * runs InitializeComponent.
 */
namespace BezierRenderer {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BezierControl : UserControl {
        private Container components = null;
        private Point pt1;
        private Point pt2;
        private Point pt3;
        private Point pt4;
        private Pen curvePen = new Pen(Color.Blue);

        public BezierControl() {
            InitializeComponent();
        }
    }
}
