/*
 * Restricts a NumericUpDown to a fixed, ascending list of float values that a subclass supplies
 * through BindingList, and tracks the position of the current value in _valueIndex. The up and
 * down buttons and the wheel step by index through the list. A typed value that is not in the list
 * is replaced using lmEQData.GetValidValues. lmValueChaned fires only after the value matches a
 * list entry, and currIndex lets code select an entry without it firing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lmEQ;

namespace renbeRen.solvaTor.Controls
{
	[ToolboxItem(false)]
	public class lmNud : NumericUpDown
	{
		private lmEQData EQData = lmEQData.GetInstance();
		private float[] values;
		private short _valueIndex;

		/// <summary>
		/// Raised after _valueIndex has been updated to the matching entry. Setting currIndex does
		/// not raise it.
		/// </summary>
		public EventHandler lmValueChaned;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 設定或傳回指定clsEQ參數之索引值
		/// </summary>
		/// <value>0為起始索引值</value>
		/// <remarks>由於C#之陣列(arrary)由0開始，故此為第一參數為0
		/// 而HDSP4061.dll為runtime library傳回之值由0或1開始，
		/// 若為0則由0開始。
		/// 若為1則1-傳回值即為index
		/// 另NumericUpDown為number of frequency
		/// </remarks>
		public short currIndex
		{
			get { return this._valueIndex; }
			set
			{
				// BindingList must have run first, because values is read here.
				value = norviNo.norviNo.ConstrainValue(value, 0, (short)(this.values.Length-1));

				this._valueIndex = value;

				this.Invalidate();
				this.Update();
		    
                // Detach the handler so that setting this value does not recalculate the EQ gain of the other modes.
				// Update Value
                this.ValueChanged -= new EventHandler(lmNud_ValueChanged);
				this.Value = (decimal)this.values[this._valueIndex];
                this.ValueChanged += new EventHandler(this.lmNud_ValueChanged);
            }
		}

		public lmNud()
		{
			InitializeComponent();
			ValueChanged += new EventHandler(lmNud_ValueChanged);            
			this.MouseWheel += new MouseEventHandler(lmNud_MouseWheel);
		}

		#region Control Events
		/// <summary>
		/// Matches the value by exact float equality. When there is no match, assigning the
		/// replacement value raises ValueChanged again and re-enters this handler with it.
		/// </summary>
		public void lmNud_ValueChanged(object sender, EventArgs e)
		{
			float dVal = (float)this.Value;
			short ret = GetValidIndex(dVal);
			if (ret >= 0)
			{
				this._valueIndex = ret;

				if (lmValueChaned != null)
					lmValueChaned(this, EventArgs.Empty);
			}
			else
			{
				dVal = lmEQData.GetValidValues(this.values, dVal);
				this.Value = (decimal)dVal;
			}
		}
		#endregion

		/// <summary>
		/// Linear search that returns the first exactly equal entry, or -1.
		/// </summary>
		private short GetValidIndex(float f)
		{
			for (int i = 0; i < this.values.Length; i++)
				if (f == this.values[i])
					return (short)i;

			return -1;
		}

		protected virtual float Preprocess(float val)
		{
			return val;
		}

		#region compute the value of EQ parameter
		/// <summary>
		/// 以一陣列決定數量
		/// </summary>
		/// <param name="numbers"></param>
		/// <remarks>
		/// 將其依據其長度決定可以更改之值
		/// </remarks>
		protected void BindingList(float[] numbers)
		{       
			// values is assigned first because setting Minimum or Maximum can clamp Value and
			// raise ValueChanged, whose handler reads values. The list must be non-empty and
			// ascending, since its ends become the limits.
			this.values = numbers;
			this.Minimum = (decimal)numbers[0];
			this.Maximum = (decimal)numbers[numbers.Length-1];
			this._valueIndex = (short)CalcIndex((float)this.Value);
		}

		/// <summary>
		/// Index of the nearest entry, with ties going to the upper one. Example: for [0, 1, 2], v
		/// = 0.5 returns 1.
		/// </summary>
		private int CalcIndex(float v)
		{
			if (v <= this.values[0]) return 0;
			if (v >= this.values[this.values.Length-1]) return this.values.Length-1;

			for (int i = 0; i < this.values.Length - 1; i++)
			{
				if (v >= this.values[i] && v < this.values[i + 1])
				{
					if (v - this.values[i] < this.values[i + 1] - v) return i;
					else return (i + 1);
				}
			}

			return (this.values.Length-1);
		}
		#endregion

		#region Events
		/// <summary>
		/// Steps by list index rather than by Increment, so the step size follows the list spacing.
		/// At the last entry it does nothing.
		/// </summary>
		public override void UpButton()
		{
			if (_valueIndex < values.Length-1 )
			{
				this.Value = (decimal)values[_valueIndex+1];
			}
		}

		/// <summary>
		/// Moves to the previous list entry; at index 0 it does nothing.
		/// </summary>
		public override void DownButton()
		{
			if (_valueIndex > 0)
			{
				this.Value = (decimal)values[_valueIndex-1];  
			}
		}

		/// <summary>
		/// 解決滑鼠滾輪calll 兩次問題
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void lmNud_MouseWheel(object sender, MouseEventArgs e)
		{
			// Marking the event handled keeps the base NumericUpDown from applying its own wheel
			// increment as well.
			var ex = e as HandledMouseEventArgs;
			if (ex != null)
			{
				ex.Handled = true;
			}

			if (e.Delta > 0)  // 往上捲
			{
				this.UpButton();
			}
			else
			{
				this.DownButton();
			}

			// Focus is taken so that later keys and wheel events go to this box.
			if (this.Focused == false)
				this.Focus();
		}
		#endregion

		#region WindFrom UI
		/// <summary>
		/// 清理所有正在使用的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
		protected override void Dispose( Boolean disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 元件設計工具產生的程式碼

		/// <summary>
		/// 此為設計工具支援所必須的方法 - 不要使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#endregion

		#endregion
	}
}
