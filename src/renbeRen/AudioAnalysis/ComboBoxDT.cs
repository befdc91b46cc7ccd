/*
 * Builds the fixed option lists behind the settings combo boxes. Each subclass fills a two-column
 * DataTable with display text and the matching enum value, and BindListControl attaches that table
 * to a WinForms ListControl. Because the value column holds enum values, a bound control's
 * SelectedValue returns the FFTSize, AverageMode or SmoothPoint (under Mono, its underlying
 * integer) rather than a list position. The cn and en variants hold the same values in the same
 * order and differ only in their Chinese or English labels.
 */
using System.Data;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    public abstract class ComboBoxDT
    {
        /// <summary>
        /// Column names used both when a subclass builds its table and when BindListControl binds
        /// it; a table keeps the names it was built with.
        /// </summary>
        public static string DisplayMember = "DisplayMember";
        public static string ValueMember = "ValueMember";
        protected DataTable dt = new DataTable();
        protected ComboBoxDT()
        { }

        /// <summary>
        /// The member names are set before DataSource so the control resolves the display and value
        /// columns when the table is attached. Every call binds this object's single DataTable, so
        /// two controls bound from one instance share its rows.
        /// </summary>
        public void BindListControl(ListControl lc)
        {
            lc.DisplayMember = DisplayMember;
            lc.ValueMember = ValueMember;
            lc.DataSource = dt;
        }

        /// <summary>
        /// Selects the row of a bound control whose value equals the given enum value. Mono keeps
        /// an enum column's values as their underlying integers, so assigning the enum itself to
        /// SelectedValue matches no row there; the stored value of the matching row is assigned.
        /// </summary>
        public static void SelectValue(ListControl lc, object value)
        {
            foreach (DataRow row in ((DataTable)lc.DataSource).Rows)
            {
                if (System.Convert.ToInt32(row[ValueMember]) == System.Convert.ToInt32(value))
                {
                    lc.SelectedValue = row[ValueMember];
                }
            }
        }
    }

    public class SPFFTSizeCmbDT : ComboBoxDT
    {
        public SPFFTSizeCmbDT() : base()
        {
            dt.Columns.Add(DisplayMember, typeof(string));
            dt.Columns.Add(ValueMember, typeof(FFTSize));
            dt.Rows.Add("32K", FFTSize.FFTSize32K);
            dt.Rows.Add("16K", FFTSize.FFTSize16K);
            dt.Rows.Add("8K", FFTSize.FFTSize8K);
        }
    }

    /// <summary>
    /// FPPO comes first in this list, whereas tf_fftSize_index in AudioParams maps FPPO to index 3,
    /// so a row position here is not the same as that index.
    /// </summary>
    public class TFFFTSizeCmbDT : ComboBoxDT
    {
        public TFFFTSizeCmbDT() : base()
        {
            dt.Columns.Add(DisplayMember, typeof(string));
            dt.Columns.Add(ValueMember, typeof(FFTSize));
            dt.Rows.Add("FPPO", FFTSize.FPPO);
            dt.Rows.Add("32K", FFTSize.FFTSize32K);
            dt.Rows.Add("16K", FFTSize.FFTSize16K);
            dt.Rows.Add("8K", FFTSize.FFTSize8K);
        }
    }

    /// <summary>
    /// Eleven rows in enum order from FIFO1 to SLOW, the same range that sp_average_index and
    /// tf_average_index accept as 0..10; each FIFO row is labelled with its count.
    /// </summary>
    public class cnAverageModeCmbDT : ComboBoxDT
    {
        public cnAverageModeCmbDT() : base()
        {
            dt.Columns.Add(DisplayMember, typeof(string));
            dt.Columns.Add(ValueMember, typeof(Averager.AverageMode));
            dt.Rows.Add("1", Averager.AverageMode.FIFO1);
            dt.Rows.Add("2", Averager.AverageMode.FIFO2);
            dt.Rows.Add("4", Averager.AverageMode.FIFO4);
            dt.Rows.Add("8", Averager.AverageMode.FIFO8);
            dt.Rows.Add("16", Averager.AverageMode.FIFO16);
            dt.Rows.Add("32", Averager.AverageMode.FIFO32);
            dt.Rows.Add("64", Averager.AverageMode.FIFO64);
            dt.Rows.Add("128", Averager.AverageMode.FIFO128);
            dt.Rows.Add("无限", Averager.AverageMode.INF);
            dt.Rows.Add("快速", Averager.AverageMode.FAST);
            dt.Rows.Add("慢速", Averager.AverageMode.SLOW);
        }
    }

    public class enAverageModeCmbDT : ComboBoxDT
    {
        public enAverageModeCmbDT() : base()
        {
            dt.Columns.Add(DisplayMember, typeof(string));
            dt.Columns.Add(ValueMember, typeof(Averager.AverageMode));
            dt.Rows.Add("1", Averager.AverageMode.FIFO1);
            dt.Rows.Add("2", Averager.AverageMode.FIFO2);
            dt.Rows.Add("4", Averager.AverageMode.FIFO4);
            dt.Rows.Add("8", Averager.AverageMode.FIFO8);
            dt.Rows.Add("16", Averager.AverageMode.FIFO16);
            dt.Rows.Add("32", Averager.AverageMode.FIFO32);
            dt.Rows.Add("64", Averager.AverageMode.FIFO64);
            dt.Rows.Add("128", Averager.AverageMode.FIFO128);
            dt.Rows.Add("INF", Averager.AverageMode.INF);
            dt.Rows.Add("FAST", Averager.AverageMode.FAST);
            dt.Rows.Add("SLOW", Averager.AverageMode.SLOW);
        }
    }

    /// <summary>
    /// Five rows from None to 9-point, matching the 0..4 range that tf_smooth_index accepts.
    /// </summary>
    public class cnSmoothModeCmbDT : ComboBoxDT
    {
        public cnSmoothModeCmbDT() : base()
        {
            dt.Columns.Add(DisplayMember, typeof(string));
            dt.Columns.Add(ValueMember, typeof(Smoother.SmoothPoint));
            dt.Rows.Add("无", Smoother.SmoothPoint.None);
            dt.Rows.Add("3点", Smoother.SmoothPoint.Point3);
            dt.Rows.Add("5点", Smoother.SmoothPoint.Point5);
            dt.Rows.Add("7点", Smoother.SmoothPoint.Point7);
            dt.Rows.Add("9点", Smoother.SmoothPoint.Point9);
        }
    }

    public class enSmoothModeCmbDT : ComboBoxDT
    {
        public enSmoothModeCmbDT() : base()
        {
            dt.Columns.Add(DisplayMember, typeof(string));
            dt.Columns.Add(ValueMember, typeof(Smoother.SmoothPoint));
            dt.Rows.Add("None", Smoother.SmoothPoint.None);
            dt.Rows.Add("3 Point", Smoother.SmoothPoint.Point3);
            dt.Rows.Add("5 Point", Smoother.SmoothPoint.Point5);
            dt.Rows.Add("7 Point", Smoother.SmoothPoint.Point7);
            dt.Rows.Add("9 Point", Smoother.SmoothPoint.Point9);
        }
    }
}
