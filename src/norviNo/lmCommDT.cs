/*
 * Turns the lookup tables of the shared lmDict singleton into two-column DataTables (display name,
 * value) and binds them to WinForms list controls. The base constructor calls the virtual Init,
 * which creates a string name column and a float value column and adds one row per dictionary
 * pair. Most subclasses only override currDict to choose which lmDict table supplies the rows.
 * Those whose values are not floats override Init so the value column has the matching type.
 * BindListControl then hands the finished table to a ComboBox or ListBox.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using renleTec;
namespace norviNo
{
    public class lmComboBoxDT
    {
        /// <summary>
        /// Both column names are reused as DisplayMember and ValueMember in BindListControl, so
        /// renaming a column must keep both in step.
        /// </summary>
        public static string lmDTName = "lmName";
        public static string lmDTValue = "lmValue";
        public static lmDict dict = lmDict.GetInstance();
        /// <summary>
        /// The field initializer creates this table before the constructor body calls Init, so
        /// overrides of Init can add columns straight away.
        /// </summary>
        protected DataTable dt = new DataTable();

        public lmComboBoxDT()
        {
            // This virtual call runs from the constructor, so a subclass override executes before
            // that subclass's own constructor body; overrides here touch only the static dict and
            // dt.
            Init();
        }

        protected virtual void Init()
        {
            dt.Columns.Add(lmDTName, typeof(string));
            dt.Columns.Add(lmDTValue, typeof(float));
            // Rows follow the dictionary's enumeration order, and that order decides the order
            // items show in the bound control.
            foreach (KeyValuePair<string, float> pair in currDict)
            {
                dt.Rows.Add(new object[] { pair.Key, pair.Value });
            }
        }

        protected virtual Dictionary<string, float> currDict
        {
            get
            {
                // The base default is an empty dictionary, so the table gets its two columns and
                // no rows, and RowCount is 0.
                return new Dictionary<string, float>();
            }
        }
        public void BindListControl(ListControl lc)
        {
            lc.DisplayMember = lmDTName;
            lc.ValueMember = lmDTValue;
            // DataSource is set last, after both member names are in place.
            lc.DataSource = dt;
        }

        public int RowCount
        {
            get
            {
                return dt.Rows.Count;
            }
        }
    }

    public class micfsDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._micFreqS;
            }
        }
    }

    public class noiseGateDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._noiseGate;
            }
        }
    }

    public class micHPFDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._micHPF;
            }
        }
    }

    public class effectHPFDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._echoHPF;
            }
        }
    }

    public class effectLPFDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._echoLPF;
            }
        }
    }

    public class hpfDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._hpf;
            }
        }
    }

    public class lpfDT : lmComboBoxDT
    {
        protected override Dictionary<string, float> currDict
        {
            get
            {
                return dict._lpf;
            }
        }
    }

    public class lmFModeDT : lmComboBoxDT
    {
        protected override void Init()
        {
            dt.Columns.Add(lmComboBoxDT.lmDTName, typeof(string));
            // The value column is typed as lmFMode, so the bound control's SelectedValue yields
            // the enum rather than a float.
            dt.Columns.Add(lmComboBoxDT.lmDTValue, typeof(lmFMode));
            foreach (KeyValuePair<string, lmFMode> pair in dict._hlpfmode)
            {
                dt.Rows.Add(new object[] { pair.Key, pair.Value });
            }
        }
    }


    public class lmFQValuesDT : lmComboBoxDT
    {
        protected override void Init()
        {
            dt.Columns.Add(lmComboBoxDT.lmDTName, typeof(string));
            dt.Columns.Add(lmComboBoxDT.lmDTValue, typeof(float));
            // Uses the same columns as the base Init, filled from _fQ, whose keys are Q values
            // printed with two decimals.
            foreach (KeyValuePair<string, float> pair in dict._fQ)
            {
                dt.Rows.Add(new object[] { pair.Key, pair.Value});
            }
        }
    }

    public class lmToneAdjustmentDT : lmComboBoxDT
    {
        protected override void Init()
        {
            dt.Columns.Add(lmComboBoxDT.lmDTName, typeof(string));
            // The value column is typed to lmToneAdjustment for the same reason as in lmFModeDT.
            dt.Columns.Add(lmComboBoxDT.lmDTValue, typeof(lmToneAdjustment));
            foreach (KeyValuePair<string, lmToneAdjustment> pair in dict._toneAdjust)
            {
                dt.Rows.Add(new object[] { pair.Key, pair.Value });
            }
        }
    }
}
