/*
 * A dialog for picking the months a scheduled task runs in, with twelve check boxes mapped to
 * TaskScheduler.MonthsOfTheYear values. The caller sets MOY, calls SetForm to tick the matching
 * boxes, and then shows the form. OK rebuilds MOY by OR-ing in the value of each ticked box and
 * closes the form. Cancel closes it and leaves MOY as the caller set it. OK will not close the
 * form while no box is ticked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ShutDownTask
{
	/// <summary>
	/// FormMonths : MonthsOfTheYearの選択画面
	/// </summary>
	public class FormMonths : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label1;
		/// <summary>
		/// There is one box per month, declared out of calendar order. The layout puts January to
		/// June in the left column and July to December in the right, and the tab indexes 1 to 12
		/// follow the calendar.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxJan;
		private System.Windows.Forms.CheckBox checkBoxFeb;
		private System.Windows.Forms.CheckBox checkBoxApr;
		private System.Windows.Forms.CheckBox checkBoxMar;
		private System.Windows.Forms.CheckBox checkBoxJun;
		private System.Windows.Forms.CheckBox checkBoxMay;
		private System.Windows.Forms.CheckBox checkBoxDec;
		private System.Windows.Forms.CheckBox checkBoxNov;
		private System.Windows.Forms.CheckBox checkBoxOct;
		private System.Windows.Forms.CheckBox checkBoxSep;
		private System.Windows.Forms.CheckBox checkBoxAug;
		private System.Windows.Forms.CheckBox checkBoxJul;
		/// <summary>
		/// Both buttons end in Close(). Only OK changes MOY, and only when at least one month is
		/// ticked.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		// プロパティ値変数
		private TaskScheduler.MonthsOfTheYear _MOY = 0;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form releases its own handle and controls on both paths.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMonths));
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxJan = new System.Windows.Forms.CheckBox();
			this.checkBoxFeb = new System.Windows.Forms.CheckBox();
			this.checkBoxApr = new System.Windows.Forms.CheckBox();
			this.checkBoxMar = new System.Windows.Forms.CheckBox();
			this.checkBoxJun = new System.Windows.Forms.CheckBox();
			this.checkBoxMay = new System.Windows.Forms.CheckBox();
			this.checkBoxDec = new System.Windows.Forms.CheckBox();
			this.checkBoxNov = new System.Windows.Forms.CheckBox();
			this.checkBoxOct = new System.Windows.Forms.CheckBox();
			this.checkBoxSep = new System.Windows.Forms.CheckBox();
			this.checkBoxAug = new System.Windows.Forms.CheckBox();
			this.checkBoxJul = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(186, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "タスクを実行する月を選択してください。";
			// 
			// checkBoxJan
			// 
			this.checkBoxJan.AutoSize = true;
			this.checkBoxJan.Location = new System.Drawing.Point(24, 47);
			this.checkBoxJan.Name = "checkBoxJan";
			this.checkBoxJan.Size = new System.Drawing.Size(42, 16);
			this.checkBoxJan.TabIndex = 1;
			this.checkBoxJan.Text = "1月";
			this.checkBoxJan.UseVisualStyleBackColor = true;
			// 
			// checkBoxFeb
			// 
			this.checkBoxFeb.AutoSize = true;
			this.checkBoxFeb.Location = new System.Drawing.Point(24, 69);
			this.checkBoxFeb.Name = "checkBoxFeb";
			this.checkBoxFeb.Size = new System.Drawing.Size(42, 16);
			this.checkBoxFeb.TabIndex = 2;
			this.checkBoxFeb.Text = "2月";
			this.checkBoxFeb.UseVisualStyleBackColor = true;
			// 
			// checkBoxApr
			// 
			this.checkBoxApr.AutoSize = true;
			this.checkBoxApr.Location = new System.Drawing.Point(24, 113);
			this.checkBoxApr.Name = "checkBoxApr";
			this.checkBoxApr.Size = new System.Drawing.Size(42, 16);
			this.checkBoxApr.TabIndex = 4;
			this.checkBoxApr.Text = "4月";
			this.checkBoxApr.UseVisualStyleBackColor = true;
			// 
			// checkBoxMar
			// 
			this.checkBoxMar.AutoSize = true;
			this.checkBoxMar.Location = new System.Drawing.Point(24, 91);
			this.checkBoxMar.Name = "checkBoxMar";
			this.checkBoxMar.Size = new System.Drawing.Size(42, 16);
			this.checkBoxMar.TabIndex = 3;
			this.checkBoxMar.Text = "3月";
			this.checkBoxMar.UseVisualStyleBackColor = true;
			// 
			// checkBoxJun
			// 
			this.checkBoxJun.AutoSize = true;
			this.checkBoxJun.Location = new System.Drawing.Point(24, 156);
			this.checkBoxJun.Name = "checkBoxJun";
			this.checkBoxJun.Size = new System.Drawing.Size(42, 16);
			this.checkBoxJun.TabIndex = 6;
			this.checkBoxJun.Text = "6月";
			this.checkBoxJun.UseVisualStyleBackColor = true;
			// 
			// checkBoxMay
			// 
			this.checkBoxMay.AutoSize = true;
			this.checkBoxMay.Location = new System.Drawing.Point(24, 134);
			this.checkBoxMay.Name = "checkBoxMay";
			this.checkBoxMay.Size = new System.Drawing.Size(42, 16);
			this.checkBoxMay.TabIndex = 5;
			this.checkBoxMay.Text = "5月";
			this.checkBoxMay.UseVisualStyleBackColor = true;
			// 
			// checkBoxDec
			// 
			this.checkBoxDec.AutoSize = true;
			this.checkBoxDec.Location = new System.Drawing.Point(115, 156);
			this.checkBoxDec.Name = "checkBoxDec";
			this.checkBoxDec.Size = new System.Drawing.Size(48, 16);
			this.checkBoxDec.TabIndex = 12;
			this.checkBoxDec.Text = "12月";
			this.checkBoxDec.UseVisualStyleBackColor = true;
			// 
			// checkBoxNov
			// 
			this.checkBoxNov.AutoSize = true;
			this.checkBoxNov.Location = new System.Drawing.Point(115, 134);
			this.checkBoxNov.Name = "checkBoxNov";
			this.checkBoxNov.Size = new System.Drawing.Size(48, 16);
			this.checkBoxNov.TabIndex = 11;
			this.checkBoxNov.Text = "11月";
			this.checkBoxNov.UseVisualStyleBackColor = true;
			// 
			// checkBoxOct
			// 
			this.checkBoxOct.AutoSize = true;
			this.checkBoxOct.Location = new System.Drawing.Point(115, 113);
			this.checkBoxOct.Name = "checkBoxOct";
			this.checkBoxOct.Size = new System.Drawing.Size(48, 16);
			this.checkBoxOct.TabIndex = 10;
			this.checkBoxOct.Text = "10月";
			this.checkBoxOct.UseVisualStyleBackColor = true;
			// 
			// checkBoxSep
			// 
			this.checkBoxSep.AutoSize = true;
			this.checkBoxSep.Location = new System.Drawing.Point(115, 91);
			this.checkBoxSep.Name = "checkBoxSep";
			this.checkBoxSep.Size = new System.Drawing.Size(42, 16);
			this.checkBoxSep.TabIndex = 9;
			this.checkBoxSep.Text = "9月";
			this.checkBoxSep.UseVisualStyleBackColor = true;
			// 
			// checkBoxAug
			// 
			this.checkBoxAug.AutoSize = true;
			this.checkBoxAug.Location = new System.Drawing.Point(115, 69);
			this.checkBoxAug.Name = "checkBoxAug";
			this.checkBoxAug.Size = new System.Drawing.Size(42, 16);
			this.checkBoxAug.TabIndex = 8;
			this.checkBoxAug.Text = "8月";
			this.checkBoxAug.UseVisualStyleBackColor = true;
			// 
			// checkBoxJul
			// 
			this.checkBoxJul.AutoSize = true;
			this.checkBoxJul.Location = new System.Drawing.Point(115, 47);
			this.checkBoxJul.Name = "checkBoxJul";
			this.checkBoxJul.Size = new System.Drawing.Size(42, 16);
			this.checkBoxJul.TabIndex = 7;
			this.checkBoxJul.Text = "7月";
			this.checkBoxJul.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(24, 200);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 13;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(133, 200);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 14;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormMonths
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 241);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.checkBoxDec);
			this.Controls.Add(this.checkBoxNov);
			this.Controls.Add(this.checkBoxOct);
			this.Controls.Add(this.checkBoxSep);
			this.Controls.Add(this.checkBoxAug);
			this.Controls.Add(this.checkBoxJul);
			this.Controls.Add(this.checkBoxJun);
			this.Controls.Add(this.checkBoxMay);
			this.Controls.Add(this.checkBoxApr);
			this.Controls.Add(this.checkBoxMar);
			this.Controls.Add(this.checkBoxFeb);
			this.Controls.Add(this.checkBoxJan);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMonths";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "実行する月の選択";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// プロパティ:MOY
		/// </summary>
		public TaskScheduler.MonthsOfTheYear MOY
		{
			// This property and the buttonOK_Click handler share the one backing field, so a value
			// set before showing the form survives unless OK succeeds.
			get { return _MOY; }
			set { _MOY = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormMonths()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// フォームを設定する
		/// </summary>
		public void SetForm()
		{
			// A zero value, including the initial default, ticks every month.
			if (MOY == 0)
			{
				checkBoxJan.Checked = true;
				checkBoxFeb.Checked = true;
				checkBoxMar.Checked = true;
				checkBoxApr.Checked = true;
				checkBoxMay.Checked = true;
				checkBoxJun.Checked = true;
				checkBoxJul.Checked = true;
				checkBoxAug.Checked = true;
				checkBoxSep.Checked = true;
				checkBoxOct.Checked = true;
				checkBoxNov.Checked = true;
				checkBoxDec.Checked = true;
			}
			else
			{
				// Each month is tested by looking for that member's name inside the text form of
				// MOY. Boxes are only ever set to checked here, never cleared, so SetForm relies
				// on the boxes starting unchecked and should run once per form.
				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.JANUARY.ToString()) != -1 )
				{
					checkBoxJan.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.FEBRUARY.ToString()) != -1 )
				{
					checkBoxFeb.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.MARCH.ToString()) != -1 )
				{
					checkBoxMar.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.APRIL.ToString()) != -1 )
				{
					checkBoxApr.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.MAY.ToString()) != -1 )
				{
					checkBoxMay.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.JUNE.ToString()) != -1 )
				{
					checkBoxJun.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.JULY.ToString()) != -1 )
				{
					checkBoxJul.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.AUGUST.ToString()) != -1 )
				{
					checkBoxAug.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.SEPTEMBER.ToString()) != -1 )
				{
					checkBoxSep.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.OCTOBER.ToString()) != -1 )
				{
					checkBoxOct.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.NOVEMBER.ToString()) != -1 )
				{
					checkBoxNov.Checked = true;
				}

				if (MOY.ToString().IndexOf(TaskScheduler.MonthsOfTheYear.DECEMBER.ToString()) != -1 )
				{
					checkBoxDec.Checked = true;
				}
			}
		}

		/// <summary>
		/// OKボタン押下ハンドラ
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// At least one box must be ticked. Otherwise the else branch shows a message and the
			// form stays open with MOY unchanged.
			if (checkBoxJan.Checked ||
				checkBoxFeb.Checked ||
				checkBoxMar.Checked ||
				checkBoxApr.Checked ||
				checkBoxMay.Checked ||
				checkBoxJun.Checked ||
				checkBoxJul.Checked ||
				checkBoxAug.Checked ||
				checkBoxSep.Checked ||
				checkBoxOct.Checked ||
				checkBoxNov.Checked ||
				checkBoxDec.Checked)
			{
				// The field is reset before the OR-ing, so months from the earlier value are
				// dropped. For example, ticking only March and July leaves MOY equal to MARCH |
				// JULY whatever it held before.
				_MOY = 0;

				if (checkBoxJan.Checked)
				{
					// Each ticked box ORs its flag in, so the result is the combination of all
					// ticked months in any order.
					_MOY |= TaskScheduler.MonthsOfTheYear.JANUARY;
				}

				if (checkBoxFeb.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.FEBRUARY;
				}

				if (checkBoxMar.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.MARCH;
				}

				if (checkBoxApr.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.APRIL;
				}

				if (checkBoxMay.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.MAY;
				}

				if (checkBoxJun.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.JUNE;
				}

				if (checkBoxJul.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.JULY;
				}

				if (checkBoxAug.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.AUGUST;
				}

				if (checkBoxSep.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.SEPTEMBER;
				}

				if (checkBoxOct.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.OCTOBER;
				}

				if (checkBoxNov.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.NOVEMBER;
				}

				if (checkBoxDec.Checked)
				{
					_MOY |= TaskScheduler.MonthsOfTheYear.DECEMBER;
				}
				
				// This assigns the field to itself through the property, so the stored value is
				// unchanged.
				MOY = _MOY;
				Close();
			}
			else
			{
				// The message says the monthly task is invalid and asks the user to select at
				// least one month.
				MessageBox.Show("月単位のタスクが無効です。月が1つ以上選択されていることを確認してください。");
			}
		}

		/// <summary>
		/// キャンセルボタン押下ハンドラ
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The form closes without touching the field, so MOY still holds whatever the caller
			// set before SetForm.
			Close();
		}
	}
}
