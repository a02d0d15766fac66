/*
 * Builds a launcher window holding one icon button and one text label for each tool that a
 * launcher screen object reports, and passes clicks and closing back to that object. The public
 * constructor stores the screen and keeps a launcher-typed reference to it, which the Load, click
 * and close handlers all depend on. On Load the form asks the screen for an ordered tool list, a
 * description table and a path table, then lays out one row per tool 36 pixels apart. A button
 * click sends that button's Name, which is the tool name, to StartTool, and closing the form calls
 * CloseScreen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSSystem;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System.Drawing;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>
	/// Launcher main form
	/// </summary>
	public class HySDotNetLauncherMainForm : HySDotNetForm
	{
		/// <summary>
		/// Launcher-typed view of the screen; it stays null unless the public constructor receives
		/// a launcher screen.
		/// </summary>
		private HySDotNetLauncherScreen m_csLauncherScreen = null;

        #region コンストラクタ
        /// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		protected HySDotNetLauncherMainForm()
		{
			// Leaves m_csLauncherScreen null; only the public constructor assigns it.
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HySDotNetLauncherMainForm(HySScreen csScreen)
		{
			InitializeComponent();

			m_csScreen = csScreen;
			// The "as" cast yields null when the screen is not a launcher screen, so the handlers
			// need a launcher screen here.
			m_csLauncherScreen = csScreen as HySDotNetLauncherScreen;
		}
		#endregion

		#region フォームのイベント関数
		/// <summary>
		/// Form Load event
		/// </summary>
		private void HySDotNetLauncherMainForm_Load(object sender, EventArgs e)
		{
			//表示情報
			List<HySString> dispList = null;
			Hashtable descHash = null;
			Hashtable executeHash = null;
			// The list sets the row order; descHash maps a tool name to its description, and
			// executeHash maps it to the file the icon is read from.
			m_csLauncherScreen.GetDispInfo(ref dispList, ref descHash, ref executeHash);

            //各フォームの大きさを調整
            //垂直間隔
            int border = 5;
            //ボタンの高さ
            int buttonHeight = 36;

            // Tracks the bottom of the last row; with an empty list it stays at border, so the
            // help button sits just below the top edge.
            int save = border;

            //各ボタン登録
            Button setFocus = null;
            for (int i = 0; i < dispList.Count; i++)
            {
                HySString toolname = dispList[i];
                HySString tooltip = (HySString)descHash[toolname];

                Button hyBtn = new Button();
                // Rows are 36 pixels apart; for i = 2 the button's y is 5 + 72 = 77, and save
                // becomes 5 + 108 = 113.
                hyBtn.Location = new Point(border, border + ( buttonHeight * i ));
                save = border + (buttonHeight * ( i + 1 ) );

                hyBtn.Size = new Size(35, 35);
                // The tool name is kept in Name so that ToolButton_Click can recover it.
                hyBtn.Name = toolname.ToString();

                ToolTip csTool = new System.Windows.Forms.ToolTip();
                //InitialDelayプロパティ
                csTool.InitialDelay = 1000;
                //ReshowDelay
                csTool.ReshowDelay = 1000;
                //AutoPopDelay
                csTool.AutoPopDelay = 10000;
                //ツールチップが表示されているときに、ウィンドウや別のコントロールがアクティブになっ
                //てもツールチップを表示したままにするか（プロパティ）
                csTool.ShowAlways = true;
                csTool.SetToolTip((System.Windows.Forms.Control)hyBtn, tooltip.ToString());

                //アイコンイメージ
                HySString imageFile = (HySString)executeHash[toolname];
                HySFile file = new HySFile(imageFile);
                const int iconSize = 16;
                // Icons are read at 16x16 and drawn at twice that size, 32x32.
                const int buttonSize = iconSize * 2;
                if (file.Exist())
                {
                    //32*32にしたかったが32*32のアイコンを取得出来なかったので
                    //16*16で取得
                    try
                    {
                        // Any failure while loading or drawing the icon is swallowed, and the
                        // button is then shown without an image.
                        Image icon = (new Icon(imageFile.ToString(), new System.Drawing.Size(iconSize, iconSize))).ToBitmap();
                        // Used as the destination in DrawImage, so the 16x16 bitmap is scaled up
                        // into a 32x32 area shifted one pixel right on the 35x35 button bitmap.
                        Rectangle srcRect = new Rectangle(1, 0, buttonSize, buttonSize);
                        Bitmap iconResize = new Bitmap(hyBtn.Width, hyBtn.Height);

                        Graphics graphics = Graphics.FromImage(iconResize);
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graphics.DrawImage(icon, srcRect);

                        hyBtn.Image = iconResize;
                    }
                    catch (System.Exception)
                    {
                    }
                }

                this.Controls.Add(hyBtn);

                //ボタンクリックイベント登録
                hyBtn.Click += new System.EventHandler(this.ToolButton_Click);

                //フォーカス設定対象
                if (i == 0)
                {
                    // The first button gets focus once the layout is finished.
                    setFocus = hyBtn;
                }

                //テキストラベル
                System.Windows.Forms.Label hyText = new System.Windows.Forms.Label();
                hyText.AutoSize = true;

                //文字列のy座標の調整
                int resultFont = System.Convert.ToInt16(buttonSize / 2 - hyText.Font.Size / 2.0f);
                // The x position is 5 + 36 = 41, just to the right of the button column.
                hyText.Location = new System.Drawing.Point(border + buttonHeight, border + (buttonHeight * i) + resultFont);

                //テキストボックスサイズは40バイトまで（文字化け対策で文字列の終わりにゴミが入る）
                string resultText = tooltip.ToString();
                Encoding ec = System.Text.Encoding.GetEncoding("Shift_JIS");
                // Length is measured in Shift_JIS bytes, so a full-width character counts as two.
                int resultByte = ec.GetByteCount(resultText);
                //40バイトを超えていたら切り捨てて...を付与する
                if (resultByte > 40)
                {
                    //40バイトまで
                    byte[] rByte = ec.GetBytes(resultText);

                    //文字列の長さを調整（間違えて分割しないように）
                    resultText = resultText.Substring(0, ec.GetString(rByte, 0, 40).Length);

                    // Decoding the first 40 bytes can split a double-byte character and produce
                    // one extra character. For example, 19 full-width characters, one ASCII
                    // character and then another full-width character decode to 21 characters (41
                    // bytes), so one is dropped to leave 39 bytes.
                    if (ec.GetByteCount(resultText) > 40)
                    {
                        //40文字の時間違えて分割してしまう場合があるから調整
                        //40文字の場合の時、一文字切り捨てて40バイトにする
                        resultText = resultText.Substring(0, resultText.Length - 1);
                    }

                    // The suffix is added after truncation, so the shown text can reach 43 bytes.
                    resultText = resultText + "...";
                }
                hyText.Text = resultText;
                // The label then takes the form's font, replacing the font that was used for the
                // offset above.
                hyText.Font = Font;

                this.Controls.Add(hyText);
            }

            //ヘルプジャンプボタン
            HelpJump_Button.Location = new System.Drawing.Point(this.Width - HelpJump_Button.Width - 3, save + border);
            // Placed in the same column as the help button, just below it.
            Dummy_Label.Location = new System.Drawing.Point(this.Width - HelpJump_Button.Width - 3, save + HelpJump_Button.Height - border);

            //ウィンドウ
            int windowHeight = border + (buttonHeight * 16) + HelpJump_Button.Height + border;

            //ウィンドウ最大サイズ
            int maxWidth = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            // The height cap leaves room for 16 button rows plus the help button and both borders.
            this.MaximumSize = new System.Drawing.Size(maxWidth, windowHeight);

            int w = this.Width;
            int h = this.Height;
            // diff is the outer width minus the client width, so a 200-pixel window with a
            // 194-pixel client area grows to 206.
            int diff = w - this.ClientSize.Width;

            this.AutoSize = false;
            this.Size = new System.Drawing.Size(w + diff, h);

            if (setFocus != null)
            {
                this.ActiveControl = setFocus;
            }
		}

		/// <summary>
		/// Tool button clicked event
		/// </summary>
		private void ToolButton_Click(object sender, EventArgs e)
		{
			// The Name is the tool name assigned when the button was created.
			string s = ((Button)sender).Name;

			//Start requested tool
            m_csLauncherScreen.StartTool(new HySString(s));
		}

		/// <summary>
		/// この画面を閉じたイベント
		/// </summary>
		private void HySDotNetLauncherMainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			//Call end function of the screen object
			m_csLauncherScreen.CloseScreen();
		}
		#endregion

		#region 個別ボタンイベント
		/// <summary>
		/// Help jump button clicked event
		/// </summary>
		private void HelpJump_Button_Click(object sender, EventArgs e)
		{
			//ヘルプナビゲータ表示要求
			HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_TOOL_0007, null);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetLauncherMainForm));
            this.HelpJump_Button = new System.Windows.Forms.Button();
            this.Dummy_Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // HelpJump_Button
            // 
            resources.ApplyResources(this.HelpJump_Button, "HelpJump_Button");
            this.HelpJump_Button.Name = "HelpJump_Button";
            this.HelpJump_Button.UseVisualStyleBackColor = true;
            this.HelpJump_Button.Click += new System.EventHandler(this.HelpJump_Button_Click);
            // 
            // Dummy_Label
            // 
            resources.ApplyResources(this.Dummy_Label, "Dummy_Label");
            this.Dummy_Label.Name = "Dummy_Label";
            // 
            // HySDotNetLauncherMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Dummy_Label);
            this.Controls.Add(this.HelpJump_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HySDotNetLauncherMainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.HySDotNetLauncherMainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HySDotNetLauncherMainForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Created in InitializeComponent; their positions are set during Load.
        /// </summary>
        private System.Windows.Forms.Button HelpJump_Button;
        private System.Windows.Forms.Label Dummy_Label;
    } //Class
} //Namespace
