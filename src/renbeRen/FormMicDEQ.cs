/*
 * Shows the mic DEQ module in the shared DEQ form: it records the module's index, shortens the
 * instruction picture to 164 pixels, hides the preset button and paints a one-pixel border along
 * the picture's bottom edge.
 */
using lmComm;
using norviNo;
using renleTec;
using renbeRen.solvaTor;
using System.Drawing;
using System.Windows.Forms;
namespace renbeRen
{
    public class FormMICDEQ : FormDEQ
    {
        public lmMICDEQModule micDEQ = (lmModules.GetInstance()).micDEQ;
        public static Pen border = new Pen(Color.FromArgb(51,102,153));
        public FormMICDEQ(lmEQPanel panel) : base(panel, (lmModules.GetInstance()).micDEQ)
        {
            _currModuleIndex = micDEQ.ModuleIndex;

            this.picInstruction.Height = 164;
            this.buttonM1.Visible = false;

            this.picInstruction.Paint += new PaintEventHandler(picInstruction_Paint);
        }

        void picInstruction_Paint(object sender, PaintEventArgs e)
        {
            // Height - 1 is the last visible row, since pixel rows count from zero.
            Point p1 = new Point(0, this.picInstruction.Height - 1);
            Point p2 = new Point(this.picInstruction.Width - 1, this.picInstruction.Height - 1);
            e.Graphics.DrawLine(border, p1, p2);
        }


    }
}
