/*
 * Runs the ArcHTML window, which either opens an .archtml file named on the command line or builds
 * one from a folder. On Load the command-line argument is parsed and checked by ArcHTMLWork. If it
 * is a file, the form enters open mode: OpenArcHTML runs, the window is minimised, and the
 * Application.Idle handler then closes it. Any other argument leaves the form in create mode.
 * There, each change of the target folder rebuilds the start-page list and the output path, and
 * Run passes the folder, the chosen page and the output path to CompArcHTML. A second tab shows
 * and applies the registry file association and the SendTo and desktop shortcuts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace Evvetix.App.Archtml
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the tooltip created in InitializeComponent, and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// One instance is reused, so SelectedPath from an earlier selection stays when the next
		/// default folder does not exist.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogMain;

		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// One instance is reused. Its filter is set again each time SelectSaveFile opens it.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
		private System.Windows.Forms.Button buttonRun;
		private System.Windows.Forms.GroupBox groupBoxOther;
		private System.Windows.Forms.CheckBox checkBoxOther;
		private System.Windows.Forms.GroupBox groupBoxOutput;
		private System.Windows.Forms.CheckBox checkBoxSame;
		private System.Windows.Forms.Button buttonOutput;
		private System.Windows.Forms.TextBox textBoxOutput;
		private System.Windows.Forms.Label labelOutput;
		private System.Windows.Forms.GroupBox groupBoxTarget;
		/// <summary>
		/// Drop-down list of the start-page candidates found in the target folder, possibly ending
		/// with AUTO_HTML. Its selected item is passed to CompArcHTML as text.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxOpen;
		private System.Windows.Forms.Label labelOpen;
		private System.Windows.Forms.Button buttonTarget;
		private System.Windows.Forms.TextBox textBoxTarget;
		private System.Windows.Forms.Label labelTarget;
		private System.Windows.Forms.ToolTip toolTipMain;
		private System.Windows.Forms.GroupBox groupBoxSetup;
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// checkBoxSetup1 to 3 are set on Load from the current association and shortcut state, and
		/// are read only when Setting applies them.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxSetup1;
		private System.Windows.Forms.CheckBox checkBoxSetup3;
		private System.Windows.Forms.CheckBox checkBoxSetup2;

		#region 自動HTML自動作成モード関連
		// 自動HTMLOpen表示文字列
		private const string AUTO_HTML = "<AUTO>";

		// HTML検索時の拡張子条件
		private const string SEARCH_HTML_EXTENSION1 = "*.htm*";
		private const string SEARCH_HTML_EXTENSION2 = "*.shtm*";
		/// <summary>
		/// The three patterns are searched in this order, and their results are concatenated in
		/// that order into one list.
		/// </summary>
		private const string SEARCH_HTML_EXTENSION3 = "*.mht";

		// HTMLのデフォルトファイル名
		private const string PRIOR_HTML_NAME1 = "INDEX.HTML";
		/// <summary>
		/// These are compared with upper-cased item names, so they must stay in upper case.
		/// </summary>
		private const string PRIOR_HTML_NAME2 = "INDEX.HTM";
		#endregion

		#region 保存用ダイアログ関連
		// ファイル種類（拡張子）文字列
		private const string SAVE_FILE_EXTENSION = "ArcHTMLファイル (*.archtml)|*.archtml|全てのファイル (*.*)|*.*";
		#endregion

		#region レジストリ関連
		// archtml拡張子
		private const string ARCHTML_EXTENSION = ".archtml";

		// Windows Explorerパス名
		private const string EXPLORER_NAME = "EXPLORER.EXE";
		#endregion

		// メッセージボックスタイトル
		private const string MSG_TITLE = "ArcHTML";

		/// <summary>
		/// Used only as the name of the class-root subkey that DeleteRegistry removes.
		/// </summary>
		private const string ARCHTML_DESCRIPTION = "ArcHTML";
		private const string REG_DEFAULTICON = "DefaultIcon";
		/// <summary>
		/// Path relative to the .archtml key, under which the open command is registered.
		/// </summary>
		private const string REG_SHELL_OPEN_COMMAND = @"shell\open\command";

		/// <summary>
		/// Created in MainForm_Load, so it is null until Load has run. Idle and FormClosed handlers
		/// that use the mode fields depend on that order.
		/// </summary>
		private ArcHTMLWork arcHTMLWork;
		/// <summary>
		/// Stays 0 until Load sets it to APPMODE_OPEN or APPMODE_COMP. Read by Application_Idle to
		/// close the form and by MainForm_FormClosed to decide on DeleteCheck.
		/// </summary>
		private int intApplicationMode;
		private const int APPMODE_OPEN = 1;
		private const int APPMODE_COMP = 2;
		private System.Windows.Forms.Button buttonSetup;
		/// <summary>
		/// Enabled only while checkBoxOther is checked, and cleared whenever checkBoxOther is
		/// unchecked.
		/// </summary>
		private CheckBox checkBoxDeleteFiles;

		#region フォーム初期化
		/// <summary>
		/// フォーム初期化
		/// </summary>
		public MainForm()
		{
			// The Idle handler does nothing before Load, because intApplicationMode is still 0
			// until then.
			InitializeComponent();

			// AppIdleイベントハンドラを追加する
			Application.Idle += new EventHandler(Application_Idle);
		}
		#endregion

		#region  AppIdleイベントハンドラ （アイドル処理）
		/// <summary>
		/// AppIdleイベントハンドラ
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			// アプリケーションモードを見る
			if (this.intApplicationMode == MainForm.APPMODE_OPEN)
			{
				// フォームを閉じる
				this.Close();
			}
		}
		#endregion

		#region  Loadイベント （フォーム初期化）
		/// <summary>
		/// Loadイベント
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// arvhtml要求データチェッククラスのインスタンス取得
			this.arcHTMLWork = new ArcHTMLWork();

			// パラメータ文字列の取得
			string param = GetFolderOrFileParam();
			// param is never null here: GetFolderOrFileParam returns at least an empty string, so
			// this branch always runs. The mode is OPEN only when CheckTargetFolderOrFile returns
			// File, and COMP for every other result, including a plain start with no argument.
			if (param != null)
			{
				if (this.arcHTMLWork.CheckTargetFolderOrFile(param) == (int)ArcHTMLWork.FolderOrFile.File)
				{
					this.intApplicationMode = MainForm.APPMODE_OPEN;
				}
				else
				{
					this.intApplicationMode = MainForm.APPMODE_COMP;
				}
			}

			// archtmlのレジストリチェック
			CheckeRegistry();

			// ショートカット情報生成（送る）の有無チェック
			CheckSendToShortcut();

			// ショートカット情報生成（デスクトップ）の有無チェック
			CheckDesktopShortcut();

			switch (this.intApplicationMode)
			{
				case MainForm.APPMODE_OPEN:
					// OpenArcHTML returns null on success, or message text to show. The form is
					// then minimised, and the next idle pass closes it.
					string strMsg = this.arcHTMLWork.OpenArcHTML(param);
					if (strMsg != null)
					{
						MessageBox.Show(strMsg, MainForm.MSG_TITLE);
					}

					// フォームを最小化する
					this.WindowState = FormWindowState.Minimized;
					break;

				case MainForm.APPMODE_COMP:
					// Setting Text raises TextChanged, which fills the start-page list and the
					// output path using checkBoxSame's current state (checked by default). Setting
					// Checked afterwards raises CheckedChanged only if it was false.
					this.textBoxTarget.Text = param;
					this.checkBoxSame.Checked = true;
					break;

				default:
					this.textBoxTarget.Text = null;
					this.checkBoxSame.Checked = true;
					break;
			}
		}
		#endregion

		#region  textBoxTarget_TextChangedイベント （変換対象指定）
		private void textBoxTarget_TextChanged(object sender, System.EventArgs e)
		{
			// The tooltip shows the full path, which the narrow box may cut off.
			this.toolTipMain.SetToolTip(this.textBoxTarget, this.textBoxTarget.Text);

			// 変換対象フォルダ内のHTMLコンボボックスを作成する
			SetHtmlCombo();

			// 出力先ファイル名
			SetOutputFile(this.checkBoxSame.Checked);
		}
		#endregion

		#region  textBoxTarget_DragEnterイベント （変換対象ドラック＆ドロップ）
		private void textBoxTarget_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// ドロップされたデータを処理するかチェックする
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// ファイルドロップ時のみ実効を許可する
				e.Effect = DragDropEffects.All;
			}
			else
			{
				// Any other kind of dragged data, such as plain text, is refused.
				e.Effect = DragDropEffects.None;
			}
		}
		#endregion

		#region  textBoxTarget_DragDropイベント （変換対象ドラック＆ドロップ）
		private void textBoxTarget_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// ドロップされたファイル名（フルパス）を配列で取得する
			string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			// Only the first dropped item is used. A dropped file rather than a folder gives an
			// empty start-page list, so Run stays disabled.
			if (fileNames.Length > 0)
			{
				// テキストボックスに、ドロップしたファイル情報をセットする
				this.textBoxTarget.Text = fileNames[0];
			}
		}
		#endregion

		#region  buttonTarget_Clickイベント （変換対象選択）
		private void buttonTarget_Click(object sender, System.EventArgs e)
		{
			// フォルダ選択ダイアログ表示
			string targetFolder = this.SelectTargetFolder(this.textBoxTarget.Text);
			// SelectTargetFolder returns null on cancel, which leaves the current target
			// unchanged.
			if (targetFolder != null)
			{
				// 変換対象指定
				this.textBoxTarget.Text = targetFolder;
			}
		}
		#endregion

		#region  buttonOutput_Clickイベント （出力指定ファイル選択）
		private void buttonOutput_Click(object sender, System.EventArgs e)
		{
			// The button is also disabled while same-folder output is on, and this check guards
			// the same rule.
			if (!this.checkBoxSame.Checked)
			{
				// 「保存」ダイアログボックス表示
				string outputFile = this.SelectSaveFile(this.textBoxOutput.Text);
				if (outputFile != null)
				{
					// 出力ファイル指定
					this.textBoxOutput.Text = outputFile;
				}
			}
		}
		#endregion

		#region  checkBoxSame_CheckedChangedイベント （同一フォルダへ出力）
		private void checkBoxSame_CheckedChanged(object sender, System.EventArgs e)
		{
			// 同一フォルダ指定状態
			this.CheckSameFolder();
		}
		#endregion

		#region  checkBoxOther_CheckedChangedイベント （フォルダを開く）
		private void checkBoxOther_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBoxOther.Checked)
			{
				this.checkBoxDeleteFiles.Enabled = true;
			}
			else
			{
				this.checkBoxDeleteFiles.Enabled = false;
				// Deleting source files is possible only together with opening the output folder.
				this.checkBoxDeleteFiles.Checked = false;
			}
		}
		#endregion

		#region  buttonRun_Click（archtml作成）
		private void buttonRun_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is not null here, because SetHtmlCombo enables Run only when an item is
			// selected. A non-null return is an error message and stops before the explorer,
			// deletion and success steps.
			string strMsg = this.arcHTMLWork.CompArcHTML(this.textBoxTarget.Text, this.comboBoxOpen.SelectedItem.ToString(), this.textBoxOutput.Text);
			if (strMsg != null)
			{
				MessageBox.Show(strMsg, MainForm.MSG_TITLE);
				return;
			}

			if (this.checkBoxOther.Checked)
			{
				//--- 結果をオープンする ---

				// 「/select」コマンドパラメータで開くエクスプローラ指定
				string strExplFile = "\"" + this.textBoxOutput.Text + "\"";

				// フォルダを開く
				Process.Start(MainForm.EXPLORER_NAME, "/n ,/select," + strExplFile);
			}

			if (this.checkBoxDeleteFiles.Checked)
			{
				// Cancel is the default button, so pressing Enter does not delete anything.
				if (MessageBox.Show("対象フォルダ内のファイル削除を行いますか？\r\n※削除したファイルは元に戻すことはできません。", "ArcHTML", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
				{
					// ファイル削除  
					this.arcHTMLWork.DeleteNormalFile(this.textBoxTarget.Text, this.textBoxOutput.Text);
				}
			}

			// Shown after any successful build, whether or not the deletion was confirmed.
			MessageBox.Show("ファイル " + this.textBoxOutput.Text + " を作成しました。", "ArcHTML");

		}
		#endregion

		#region  buttonSetup_Click（設定）
		private void buttonSetup_Click(object sender, System.EventArgs e)
		{
			this.Setting();
		}
		#endregion

		#region  MainForm_FormClosedイベント （主制御）
		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// DeleteCheck runs only in create mode. A form closed in open mode or before Load
			// skips it.
			if (this.intApplicationMode == MainForm.APPMODE_COMP)
			{
				this.arcHTMLWork.DeleteCheck();
			}
		}
		#endregion

		#region GetFolderOrFileParam
		/// <summary>
		/// ArcHTML起動パラメータ取得
		/// </summary>
		/// <returns>arvhtml拡張子付きファイル名又はパス名</returns>
		private string GetFolderOrFileParam()
		{
			// オリジナルコマンドパラメータ取得
			string param = Environment.CommandLine;

			// ダブルクオート２つ目の存在確認（引用符の無い実行ファイル名は最初の空白まで）
			int ck = param.StartsWith("\"") ? param.IndexOf("\"", 1) : param.IndexOf(" ");
			// Environment.CommandLine begins with the executable path, quoted or not, so the text
			// after it is the argument. With nothing after it, the argument is empty.
			if (ck < 0)
			{
				// With no separator found, ck = Length - 1 makes the substring start at Length,
				// giving "". For example, a length of 20 gives ck 19 and Substring(20, 0).
				ck = param.Length - 1;
			}
			param = param.Substring(ck + 1, param.Length - (ck + 1));

			// 前後の空白を取る
			param = param.Trim();

			// 先頭文字が「"」の場合、先頭の１文字を取る
			if (param.Length > 0 && param.Substring(0, 1) == "\"")
			{
				// Worked example: "C:\A\ArcHTML.exe" "D:\d.archtml" leaves ' "D:\d.archtml"' after
				// the executable. Trim and the two quote strips then give D:\d.archtml.
				param = param.Substring(1, param.Length - 1);
			}

			// 末尾文字が「"」の場合、末尾の１文字を取る
			if (param.Length > 0 && param.Substring(param.Length - 1, 1) == "\"")
			{
				// Only one quote is removed at each end, so several arguments come back joined.
				// For example, x y returns "x y".
				param = param.Substring(0, param.Length - 1);
			}

			return param;
		}
		#endregion

		#region SelectTargetFolder（変換対象フォルダ選択）
		/// <summary>
		/// フォルダ選択ダイアログボックス表示
		/// </summary>
		/// <param name="defaultFolder">デフォルトフォルダ名</param>
		/// <returns>フォルダ名</returns>
		private string SelectTargetFolder(string defaultFolder)
		{
			string strFolder = null;

			// デフォルトフォルダの存在確認
			if (Directory.Exists(defaultFolder))
			{
				// A missing or empty default keeps whatever path the dialog last held.
				this.folderBrowserDialogMain.SelectedPath = defaultFolder;
			}

			// 「新しいフォルダ」作成ボタン表示指定
			this.folderBrowserDialogMain.ShowNewFolderButton = true;

			// フォルダ選択ダイアログボックス表示
			DialogResult Result = this.folderBrowserDialogMain.ShowDialog();
			if (Result == DialogResult.OK)
			{
				// フォルダ名取得
				strFolder = folderBrowserDialogMain.SelectedPath;
			}

			// Returns null when the dialog is cancelled.
			return strFolder;
		}
		#endregion

		#region SelectSaveFile（保存ファイル選択）
		/// <summary>
		/// 保存ファイル選択ダイアログボックス表示
		/// </summary>
		/// <param name="defaultFile">デフォルトファイル名</param>
		/// <returns>ファイル名</returns>
		private string SelectSaveFile(string defaultFile)
		{
			string strSaveFile = null;

			// デフォルトファイルの存在確認
			if (File.Exists(defaultFile))
			{
				// The file name is preset only for an existing file. Otherwise the dialog keeps
				// its previous FileName.
				this.saveFileDialogMain.FileName = defaultFile;
			}

			// フィルタの設定
			this.saveFileDialogMain.Filter = MainForm.SAVE_FILE_EXTENSION;

			// ファイル選択ダイアログボックス表示
			DialogResult Result = this.saveFileDialogMain.ShowDialog();
			if (Result == DialogResult.OK)
			{
				// ファイル名取得
				strSaveFile = this.saveFileDialogMain.FileName;
			}

			// Returns null when the dialog is cancelled.
			return strSaveFile;

		}
		#endregion

		#region SetHtmlCombo ( 表示フォルダ内のHTMLコンボボックスを作成)
		/// <summary>
		/// 表示フォルダ内のHTMLコンボボックスを作成
		/// </summary>
		private void SetHtmlCombo()
		{
			// コンボボックス内をクリアする
			this.comboBoxOpen.Items.Clear();

			// 対象フォルダ内にあるHTMLの一覧を取得する
			string[] htmlFiles = GetHtmlFiles(this.textBoxTarget.Text);

			// Null only when the target folder does not exist. An existing folder with no matches
			// gives an empty array, and nothing is added.
			if (htmlFiles != null)
			{
				// コンボボックス項目に対象フォルダ内にあるHTMLファイル名をセットする
				comboBoxOpen.Items.AddRange(htmlFiles);

				// HTML初期表示項目指定
				this.SelIndexHtml();
			}

			// Items.Clear resets SelectedIndex to -1, so Run is enabled only when SelIndexHtml
			// picked an item, which needs at least one matching file.
			if (this.comboBoxOpen.SelectedIndex >= 0)
			{
				this.buttonRun.Enabled = true;
			}
			else
			{
				this.buttonRun.Enabled = false;
			}
		}
		#endregion

		#region GetHtmlFiles (対象フォルダ内にあるHTML一覧取得)
		/// <summary>
		/// 対象フォルダ内にあるHTML一覧取得
		/// </summary>
		/// <param name="selFolder">検索フォルダ</param>
		/// <returns>HTML一覧の配列</returns>
		private string[] GetHtmlFiles(string selFolder)
		{
			string[] htmlFiles1 = null;
			string[] htmlFiles2 = null;
			string[] htmlFiles3 = null;
			string[] htmlFiles = null;

			// 存在するフォルダがある場合
			if (Directory.Exists(selFolder))
			{
				// htmlファイル一覧取得
				htmlFiles1 = Directory.GetFiles(selFolder, MainForm.SEARCH_HTML_EXTENSION1);

				// htmlファイル名のみ取得
				for (int i = 0; i < htmlFiles1.Length; i++)
				{
					htmlFiles1[i] = Path.GetFileName(htmlFiles1[i]);
				}

				// htmlファイル配列に取得したHTMLデータをコピー
				if (htmlFiles1 != null)
				{
					// Array.Resize on a null reference allocates a new array, so htmlFiles is
					// non-null (possibly empty) from here on.
					Array.Resize<string>(ref htmlFiles, htmlFiles1.Length);
					htmlFiles1.CopyTo(htmlFiles, 0);
				}

				// shtmlファイル一覧取得
				htmlFiles2 = Directory.GetFiles(selFolder, MainForm.SEARCH_HTML_EXTENSION2);

				// shtmlファイル名のみ取得
				for (int i = 0; i < htmlFiles2.Length; i++)
				{
					htmlFiles2[i] = Path.GetFileName(htmlFiles2[i]);
				}

				// shtmlファイル配列に取得したHTMLデータをコピー
				if (htmlFiles2 != null)
				{
					Array.Resize<string>(ref htmlFiles, htmlFiles.Length + htmlFiles2.Length);
					// Copies into the tail just added. For example, 2 .htm files plus 1 .shtml
					// file give length 3, and the copy starts at index 2.
					htmlFiles2.CopyTo(htmlFiles, htmlFiles.Length - htmlFiles2.Length);
				}

				htmlFiles3 = Directory.GetFiles(selFolder, MainForm.SEARCH_HTML_EXTENSION3);

				// mhtファイル名のみ取得
				for (int i = 0; i < htmlFiles3.Length; i++)
				{
					htmlFiles3[i] = Path.GetFileName(htmlFiles3[i]);
				}

				// mhtファイル配列に取得したHTMLデータをコピー
				if (htmlFiles3 != null)
				{
					Array.Resize<string>(ref htmlFiles, htmlFiles.Length + htmlFiles3.Length);
					// The same tail-append step, now for the .mht names.
					htmlFiles3.CopyTo(htmlFiles, htmlFiles.Length - htmlFiles3.Length);
				}

				// ３つのHTMLを合せて１つ以上の項目が存在する場合は
				// リスト最後に自動HTML項目を追加する
				if (htmlFiles.Length > 0)
				{
					Array.Resize<string>(ref htmlFiles, htmlFiles.Length + 1);
					// AUTO_HTML is appended last and only when at least one file was found. A
					// non-empty list therefore has two or more items, for example [a.htm, <AUTO>].
					htmlFiles[htmlFiles.Length - 1] = MainForm.AUTO_HTML;
				}
			}

			// Returns bare file names without directories, or null if the folder does not exist.
			return htmlFiles;
		}
		#endregion

		#region SelIndexHtml (HTML初期表示項目指定)
		/// <summary>
		/// HTML初期表示項目指定
		/// </summary>
		private void SelIndexHtml()
		{
			string htmlData = null;
			// Stays -1 unless an index page is found. The fallback then uses the count: 2 or fewer
			// means one file plus AUTO_HTML, so that file is chosen. For example, [a.htm, b.htm,
			// <AUTO>] has count 3 and selects index 2, <AUTO>.
			int selIndex = -1;

			// コンボボックスが１以上ある場合
			if (this.comboBoxOpen.Items.Count > 0)
			{
				for (int i = 0; i < this.comboBoxOpen.Items.Count; i++)
				{
					htmlData = this.comboBoxOpen.Items[i].ToString().ToUpper();
					// Case-insensitive through ToUpper, so Index.Htm matches. The first match wins
					// in the order htm, shtm, mht.
					if (htmlData == PRIOR_HTML_NAME1 || htmlData == PRIOR_HTML_NAME2)
					{
						// 配列内にindex.htmlが格納されていたら、添え字を指定
						selIndex = i;
						break;
					}
				}

				// index.htmlがない場合
				if (selIndex < 0)
				{
					// コンボボックスの要素数が２以内の場合
					if (this.comboBoxOpen.Items.Count <= 2)
					{
						// 先頭のHTMLファイル指定
						selIndex = 0;
					}
					else
					{
						// AUTOHTMLのファイル指定
						selIndex = this.comboBoxOpen.Items.Count - 1;
					}

				}

				// HTML初期表示項目表示
				this.comboBoxOpen.SelectedIndex = selIndex;
			}
		}
		#endregion

		#region SetOutputFile(出力ファイル名)
		/// <summary>
		/// 出力ファイル名
		/// </summary>
		private void SetOutputFile(bool sameFolder)
		{
			// 同一フォルダチェック
			if (sameFolder)
			{
				// 同一フォルダ指定
				this.textBoxOutput.Text = this.NormalizeFolderName(this.textBoxTarget.Text) + Path.DirectorySeparatorChar + Path.GetFileName(this.NormalizeFolderName(this.textBoxTarget.Text)) + MainForm.ARCHTML_EXTENSION;
				// Example: target C:\docs\site\ normalises to C:\docs\site and gives
				// C:\docs\site\site.archtml.
				this.toolTipMain.SetToolTip(this.textBoxOutput, this.textBoxOutput.Text);
			}
			else
			{
				// デスクトップ分かりやすいフォルダ指定
				this.textBoxOutput.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Path.DirectorySeparatorChar + Path.GetFileName(this.NormalizeFolderName(this.textBoxTarget.Text)) + MainForm.ARCHTML_EXTENSION;
				// Example: target C:\docs\site gives <Desktop>\site.archtml. This also overwrites
				// any path the user typed earlier.
				this.toolTipMain.SetToolTip(this.textBoxOutput, this.textBoxOutput.Text);
			}
		}
		#endregion

		#region NormalizeFolderName（末尾の\文字削除
		/// <summary>
		/// 末尾の\文字削除
		/// </summary>
		/// <param name="folderName">対象フォルダ名</param>
		/// <returns>処理後のフォルダ名</returns>
		private string NormalizeFolderName(string folderName)
		{
			// 前後の空白を取る
			folderName = folderName.Trim();

			// 末尾文字が「\」の場合、末尾の１文字を取る
			if (folderName.Length > 0 && folderName.Substring(folderName.Length - 1, 1) == "\\")
			{
				// Only one trailing backslash is removed. For example, C:\ becomes C:, whose
				// GetFileName is "", so same-folder output becomes C:\.archtml.
				folderName = folderName.Substring(0, folderName.Length - 1);
			}
			return folderName;
		}
		#endregion

		#region CheckSameFolder（同一フォルダ指定状態確認）
		/// <summary>
		/// 同一フォルダ指定状態確認
		/// </summary>
		private void CheckSameFolder()
		{
			// 同一フォルダへ出力する
			if (this.checkBoxSame.Checked)
			{
				// 同一フォルダ指定
				this.textBoxOutput.ReadOnly = true;

				// 出力先ファイル名指定
				this.SetOutputFile(this.checkBoxSame.Checked);

				// ファイル指定ボタンの状態復帰
				this.buttonOutput.Enabled = false;
			}
			else
			{
				// 同一フォルダ指定解除
				this.textBoxOutput.ReadOnly = false;

				// 出力先ファイル名指定
				this.SetOutputFile(this.checkBoxSame.Checked);

				// ファイル指定ボタンの状態復帰
				this.buttonOutput.Enabled = true;
			}
		}
		#endregion

		#region 設定情報
		/// <summary>
		/// 設定情報
		/// </summary>
		private void Setting()
		{
			// archtml拡張子の関連付け
			if (this.checkBoxSetup1.Checked)
			{
				// 関連付ける
				this.CreateRegistry();
			}
			else
			{
				// 関連付けの解除
				this.DeleteRegistry();
			}

			// 送るメニューへショートカットの作成
			if (this.checkBoxSetup2.Checked)
			{
				// ショートカットの作成
				this.CreateSendToShortcut();
			}
			else
			{
				// ショートカット削除
				this.DeleteSendToShortCut();
			}

			// デスクトップへショートカットの作成
			if (this.checkBoxSetup3.Checked)
			{
				// ショートカットの作成
				this.CreateDesktopShortcut();
			}
			else
			{
				// ショートカット削除
				this.DeleteDesktopShortCut();
			}

			// Shown whatever happened before it. CreateRegistry reports its own failures, and the
			// delete methods ignore errors.
			MessageBox.Show("設定を行いました。", MainForm.MSG_TITLE);

		}
		#endregion

		#region CheckeRegistry（archtml拡張子チェック）
		/// <summary>
		/// archtml拡張子チェック
		/// </summary>
		private void CheckeRegistry()
		{
			// archtml拡張子の存在チェック
			RegistryKey retKey0 = Registry.ClassesRoot.OpenSubKey(MainForm.ARCHTML_EXTENSION);
			// Only the existence of the .archtml key is tested, not what it contains.
			if (retKey0 != null)
			{
				this.checkBoxSetup1.Checked = true;
				retKey0.Close();
			}
			else
			{
				this.checkBoxSetup1.Checked = false;
			}
		}
		#endregion

		#region CreateRegistry（レジストリ登録）
		/// <summary>
		/// レジストリ登録
		/// </summary>
		private void CreateRegistry()
		{
			// Stored as the default value of the .archtml key.
			string myAppName = Application.ProductName;

			// ".archtml"エントリ作成（書き込む権限が無い場合も失敗とする）
			RegistryKey retKey0 = null;
			try
			{
				// Any exception, such as a lack of write access to the class root, leaves retKey0
				// null and is reported below.
				retKey0 = Registry.ClassesRoot.CreateSubKey(MainForm.ARCHTML_EXTENSION);
			}
			catch
			{
			}
			if (retKey0 == null)
			{
				MessageBox.Show(LocalData.ErrRegExtension, MainForm.MSG_TITLE);
				return;
			}

			// 文字列".archtml"に対する値の登録（myAppName）
			retKey0.SetValue("", myAppName);

			// 文字列"shell\open\command"エントリ作成
			RegistryKey retKey1 = retKey0.CreateSubKey(MainForm.REG_SHELL_OPEN_COMMAND);
			if (retKey1 == null)
			{
				MessageBox.Show(LocalData.ErrRegShell, MainForm.MSG_TITLE);
				return;
			}

			// 文字列".archtml\shell\open\command"に対する値の登録
			string execString = @"""" + Application.ExecutablePath + @""" ""%1""";
			// Produces "C:\path\ArcHTML.exe" "%1". The shell replaces %1 with the opened file,
			// which GetFolderOrFileParam later unquotes, putting the form in open mode.
			retKey1.SetValue("", execString);
			retKey1.Close();

			// 文字列"REG_DEFAULTICON"エントリ作成
			RegistryKey retKey2 = retKey0.CreateSubKey(MainForm.REG_DEFAULTICON);
			if (retKey2 == null)
			{
				MessageBox.Show(LocalData.ErrRegDefalutIcon, MainForm.MSG_TITLE);
				return;
			}

			// 文字列".archtml\DefaultIcon"に対する値の登録
			string myIconString = @"""" + Application.ExecutablePath + @"""";
			// A quoted executable path with no icon index.
			retKey2.SetValue("", myIconString);

			retKey2.Close();
			retKey0.Close();

		}
		#endregion

		#region DeleteRegistry（レジストリのアンインストール）
		/// <summary>
		/// レジストリのアンインストール
		/// </summary>
		private void DeleteRegistry()
		{
			// Every failure is ignored, including a missing key in DeleteSubKey, so Setting always
			// continues.
			try
			{
				// archtml拡張子削除
				Registry.ClassesRoot.DeleteSubKeyTree(MainForm.ARCHTML_EXTENSION, false);

				// ArcHTML削除
				Registry.ClassesRoot.DeleteSubKey(MainForm.ARCHTML_DESCRIPTION);

			}
			catch
			{
			}
		}
		#endregion

		#region CheckSendToShortcut（ショートカット情報生成（送る）の有無チェック）
		/// <summary>
		/// ショートカット情報生成（送る）の有無チェック
		/// </summary>
		private void CheckSendToShortcut()
		{
			string sendToFile;

			// ファイル名を指定
			sendToFile = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
			// The same SendTo path is built in CreateSendToShortcut and DeleteSendToShortCut. All
			// three must agree.
			sendToFile += @"\ArcHTML.lnk";

			try
			{
				// ファイルの存在チェック
				if (File.Exists(sendToFile))
				{
					this.checkBoxSetup2.Checked = true;
				}
				else
				{
					this.checkBoxSetup2.Checked = false;
				}
			}
			catch
			{
				// ファイル読み取り時にエラーが出て存在しないと判断する
				this.checkBoxSetup2.Checked = false;
			}
		}
		#endregion

		#region CreateSendToShortcut（ショートカット情報生成（送る））
		/// <summary>
		/// ショートカット情報生成（送る）
		/// </summary>
		private void CreateSendToShortcut()
		{
			string targetPath = Application.ExecutablePath;

			IWshRuntimeLibrary.WshShell wsobj;
			IWshRuntimeLibrary.WshShortcut sc;

			wsobj = new IWshRuntimeLibrary.WshShellClass();
			string sendToFile = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
			sendToFile += @"\ArcHTML.lnk";
			// CreateShortcut only returns an object for the path. Nothing is written until Save,
			// which creates or overwrites the .lnk.
			sc = (IWshRuntimeLibrary.WshShortcut)wsobj.CreateShortcut(sendToFile);

			// リンク先のファイル名
			sc.TargetPath = "\"" + targetPath + "\"";

			// アイコンのファイル名
			sc.IconLocation = Application.ExecutablePath;

			// コメント
			sc.Description = "ArcHTML";

			// 起動時のフォルダ指定
			sc.WorkingDirectory = Path.GetDirectoryName(targetPath);

			// 保存します
			sc.Save();

			sc = null;
			// Only the references are dropped. The COM objects are not released explicitly.
			wsobj = null;
		}
		#endregion

		#region DeleteSendToShortCut(ショートカット情報削除（送る）)
		/// <summary>
		/// ショートカット情報削除（送る）
		/// </summary>
		private void DeleteSendToShortCut()
		{
			string sendToFile;

			// ファイル名を指定
			sendToFile = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
			sendToFile += @"\ArcHTML.lnk";

			try
			{
				// File.Delete does not fail on a missing file, and any other error is ignored.
				File.Delete(sendToFile);
			}
			catch
			{
			}
		}
		#endregion
		
		#region CheckDesktopShortcut(ショートカット情報生成（デスクトップ）の有無チェック)
		/// <summary>
		/// ショートカット情報生成（デスクトップ）の有無チェック
		/// </summary>
		private void CheckDesktopShortcut()
		{
			string desktopFile;

			// ファイル名を指定
			desktopFile = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			// Must match the path used by CreateDesktopShortcut and DeleteDesktopShortCut.
			desktopFile += @"\ArcHTML.lnk";

			try
			{
				// ファイルの存在チェック
				if (File.Exists(desktopFile))
				{
					this.checkBoxSetup3.Checked = true;
				}
				else
				{
					this.checkBoxSetup3.Checked = false;
				}
			}
			catch
			{
				// ファイル読み取り時にエラーが出て存在しないと判断する
				this.checkBoxSetup3.Checked = false;
			}
		}
		#endregion

		#region CreateDesktopShortcut(ショートカット情報生成（デスクトップ）)
		/// <summary>
		/// ショートカット情報生成（デスクトップ）
		/// </summary>
		private void CreateDesktopShortcut()
		{
			string targetPath = Application.ExecutablePath;

			IWshRuntimeLibrary.WshShell wsobj;
			IWshRuntimeLibrary.WshShortcut sc;

			wsobj = new IWshRuntimeLibrary.WshShellClass();
			string desktopFile = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			desktopFile += @"\ArcHTML.lnk";
			// Same steps as CreateSendToShortcut, written to the desktop instead of SendTo.
			sc = (IWshRuntimeLibrary.WshShortcut)wsobj.CreateShortcut(desktopFile);

			// リンク先のファイル名
			sc.TargetPath = "\"" + targetPath + "\"";

			// アイコンのファイル名
			sc.IconLocation = Application.ExecutablePath;

			// コメント
			sc.Description = "ArcHTML";

			// 起動時のフォルダ指定
			sc.WorkingDirectory = Path.GetDirectoryName(targetPath);

			// 保存します
			sc.Save();

			sc = null;
			wsobj = null;
		}
		#endregion

		#region DeleteDesktopShortCut(ショートカット情報削除（デスクトップ）)
		/// <summary>
		/// ショートカット情報削除（デスクトップ）
		/// </summary>
		private void DeleteDesktopShortCut()
		{
			string desktopFile;

			// ファイル名を指定
			desktopFile = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			desktopFile += @"\ArcHTML.lnk";

			try
			{
				// A missing shortcut or a failed delete is silently ignored.
				File.Delete(desktopFile);
			}
			catch
			{
			}
		}
		#endregion
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Managed resources are released only for an explicit Dispose call. The components
			// container also disposes the tooltip.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.folderBrowserDialogMain = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.buttonRun = new System.Windows.Forms.Button();
			this.groupBoxOther = new System.Windows.Forms.GroupBox();
			this.checkBoxDeleteFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxOther = new System.Windows.Forms.CheckBox();
			this.groupBoxOutput = new System.Windows.Forms.GroupBox();
			this.checkBoxSame = new System.Windows.Forms.CheckBox();
			this.buttonOutput = new System.Windows.Forms.Button();
			this.textBoxOutput = new System.Windows.Forms.TextBox();
			this.labelOutput = new System.Windows.Forms.Label();
			this.groupBoxTarget = new System.Windows.Forms.GroupBox();
			this.comboBoxOpen = new System.Windows.Forms.ComboBox();
			this.labelOpen = new System.Windows.Forms.Label();
			this.buttonTarget = new System.Windows.Forms.Button();
			this.textBoxTarget = new System.Windows.Forms.TextBox();
			this.labelTarget = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBoxSetup = new System.Windows.Forms.GroupBox();
			this.buttonSetup = new System.Windows.Forms.Button();
			this.checkBoxSetup3 = new System.Windows.Forms.CheckBox();
			this.checkBoxSetup2 = new System.Windows.Forms.CheckBox();
			this.checkBoxSetup1 = new System.Windows.Forms.CheckBox();
			this.tabControlMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxOther.SuspendLayout();
			this.groupBoxOutput.SuspendLayout();
			this.groupBoxTarget.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBoxSetup.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlMain
			// 
			this.tabControlMain.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControlMain.Controls.Add(this.tabPage1);
			this.tabControlMain.Controls.Add(this.tabPage2);
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(384, 360);
			this.tabControlMain.TabIndex = 14;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.buttonRun);
			this.tabPage1.Controls.Add(this.groupBoxOther);
			this.tabPage1.Controls.Add(this.groupBoxOutput);
			this.tabPage1.Controls.Add(this.groupBoxTarget);
			this.tabPage1.Location = new System.Drawing.Point(4, 24);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(376, 332);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "生成";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// buttonRun
			// 
			this.buttonRun.Enabled = false;
			this.buttonRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRun.Location = new System.Drawing.Point(128, 304);
			this.buttonRun.Name = "buttonRun";
			this.buttonRun.Size = new System.Drawing.Size(120, 24);
			this.buttonRun.TabIndex = 14;
			this.buttonRun.Text = "処理開始(&R)";
			this.buttonRun.UseVisualStyleBackColor = true;
			this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
			// 
			// groupBoxOther
			// 
			this.groupBoxOther.Controls.Add(this.checkBoxDeleteFiles);
			this.groupBoxOther.Controls.Add(this.checkBoxOther);
			this.groupBoxOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxOther.Location = new System.Drawing.Point(0, 240);
			this.groupBoxOther.Name = "groupBoxOther";
			this.groupBoxOther.Size = new System.Drawing.Size(376, 60);
			this.groupBoxOther.TabIndex = 12;
			this.groupBoxOther.TabStop = false;
			this.groupBoxOther.Text = "その他指定";
			// 
			// checkBoxDeleteFiles
			// 
			this.checkBoxDeleteFiles.AutoSize = true;
			this.checkBoxDeleteFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxDeleteFiles.Location = new System.Drawing.Point(16, 40);
			this.checkBoxDeleteFiles.Name = "checkBoxDeleteFiles";
			this.checkBoxDeleteFiles.Size = new System.Drawing.Size(281, 16);
			this.checkBoxDeleteFiles.TabIndex = 13;
			this.checkBoxDeleteFiles.Text = "出力後に変換対象フォルダ内のファイル削除を行う。(&D)";
			this.checkBoxDeleteFiles.UseVisualStyleBackColor = true;
			// 
			// checkBoxOther
			// 
			this.checkBoxOther.AutoSize = true;
			this.checkBoxOther.Checked = true;
			this.checkBoxOther.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxOther.Location = new System.Drawing.Point(16, 20);
			this.checkBoxOther.Name = "checkBoxOther";
			this.checkBoxOther.Size = new System.Drawing.Size(161, 16);
			this.checkBoxOther.TabIndex = 12;
			this.checkBoxOther.Text = "出力後にフォルダーを開く。(&E)";
			this.checkBoxOther.UseVisualStyleBackColor = true;
			this.checkBoxOther.CheckedChanged += new System.EventHandler(this.checkBoxOther_CheckedChanged);
			// 
			// groupBoxOutput
			// 
			this.groupBoxOutput.Controls.Add(this.checkBoxSame);
			this.groupBoxOutput.Controls.Add(this.buttonOutput);
			this.groupBoxOutput.Controls.Add(this.textBoxOutput);
			this.groupBoxOutput.Controls.Add(this.labelOutput);
			this.groupBoxOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxOutput.Location = new System.Drawing.Point(0, 144);
			this.groupBoxOutput.Name = "groupBoxOutput";
			this.groupBoxOutput.Size = new System.Drawing.Size(376, 92);
			this.groupBoxOutput.TabIndex = 7;
			this.groupBoxOutput.TabStop = false;
			this.groupBoxOutput.Text = "出力指定";
			// 
			// checkBoxSame
			// 
			this.checkBoxSame.AutoSize = true;
			this.checkBoxSame.Checked = true;
			this.checkBoxSame.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxSame.Location = new System.Drawing.Point(16, 60);
			this.checkBoxSame.Name = "checkBoxSame";
			this.checkBoxSame.Size = new System.Drawing.Size(148, 16);
			this.checkBoxSame.TabIndex = 9;
			this.checkBoxSame.Text = "同一フォルダへ出力する(&S)";
			this.checkBoxSame.UseVisualStyleBackColor = true;
			this.checkBoxSame.CheckedChanged += new System.EventHandler(this.checkBoxSame_CheckedChanged);
			// 
			// buttonOutput
			// 
			this.buttonOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOutput.Location = new System.Drawing.Point(264, 56);
			this.buttonOutput.Name = "buttonOutput";
			this.buttonOutput.Size = new System.Drawing.Size(104, 24);
			this.buttonOutput.TabIndex = 10;
			this.buttonOutput.Text = "ファイル指定(&U)";
			this.buttonOutput.UseVisualStyleBackColor = true;
			this.buttonOutput.Click += new System.EventHandler(this.buttonOutput_Click);
			// 
			// textBoxOutput
			// 
			this.textBoxOutput.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxOutput.Location = new System.Drawing.Point(8, 36);
			this.textBoxOutput.Name = "textBoxOutput";
			this.textBoxOutput.Size = new System.Drawing.Size(360, 12);
			this.textBoxOutput.TabIndex = 8;
			// 
			// labelOutput
			// 
			this.labelOutput.AutoEllipsis = true;
			this.labelOutput.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelOutput.Location = new System.Drawing.Point(16, 16);
			this.labelOutput.Name = "labelOutput";
			this.labelOutput.Size = new System.Drawing.Size(344, 12);
			this.labelOutput.TabIndex = 7;
			this.labelOutput.Text = "出力先ファイル名を指定してください。(&O)";
			this.labelOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxTarget
			// 
			this.groupBoxTarget.Controls.Add(this.comboBoxOpen);
			this.groupBoxTarget.Controls.Add(this.labelOpen);
			this.groupBoxTarget.Controls.Add(this.buttonTarget);
			this.groupBoxTarget.Controls.Add(this.textBoxTarget);
			this.groupBoxTarget.Controls.Add(this.labelTarget);
			this.groupBoxTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxTarget.Location = new System.Drawing.Point(0, 0);
			this.groupBoxTarget.Name = "groupBoxTarget";
			this.groupBoxTarget.Size = new System.Drawing.Size(376, 140);
			this.groupBoxTarget.TabIndex = 1;
			this.groupBoxTarget.TabStop = false;
			this.groupBoxTarget.Text = "対象指定";
			// 
			// comboBoxOpen
			// 
			this.comboBoxOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxOpen.FormattingEnabled = true;
			this.comboBoxOpen.Location = new System.Drawing.Point(8, 108);
			this.comboBoxOpen.Name = "comboBoxOpen";
			this.comboBoxOpen.Size = new System.Drawing.Size(360, 20);
			this.comboBoxOpen.TabIndex = 5;
			// 
			// labelOpen
			// 
			this.labelOpen.AutoSize = true;
			this.labelOpen.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelOpen.Location = new System.Drawing.Point(16, 92);
			this.labelOpen.Name = "labelOpen";
			this.labelOpen.Size = new System.Drawing.Size(336, 12);
			this.labelOpen.TabIndex = 4;
			this.labelOpen.Text = "ファイル展開時に最初に読み込むファイルを選択してください。(&H)";
			// 
			// buttonTarget
			// 
			this.buttonTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTarget.Location = new System.Drawing.Point(264, 58);
			this.buttonTarget.Name = "buttonTarget";
			this.buttonTarget.Size = new System.Drawing.Size(104, 22);
			this.buttonTarget.TabIndex = 3;
			this.buttonTarget.Text = "フォルダ選択(&L)";
			this.buttonTarget.UseVisualStyleBackColor = true;
			this.buttonTarget.Click += new System.EventHandler(this.buttonTarget_Click);
			// 
			// textBoxTarget
			// 
			this.textBoxTarget.AllowDrop = true;
			this.textBoxTarget.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxTarget.Location = new System.Drawing.Point(8, 36);
			this.textBoxTarget.Name = "textBoxTarget";
			this.textBoxTarget.Size = new System.Drawing.Size(360, 12);
			this.textBoxTarget.TabIndex = 2;
			this.textBoxTarget.TextChanged += new System.EventHandler(this.textBoxTarget_TextChanged);
			this.textBoxTarget.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxTarget_DragDrop);
			this.textBoxTarget.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxTarget_DragEnter);
			// 
			// labelTarget
			// 
			this.labelTarget.AutoEllipsis = true;
			this.labelTarget.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelTarget.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelTarget.Location = new System.Drawing.Point(16, 20);
			this.labelTarget.Name = "labelTarget";
			this.labelTarget.Size = new System.Drawing.Size(344, 12);
			this.labelTarget.TabIndex = 1;
			this.labelTarget.Text = "変換対象フォルダを指定してください。(&F)";
			this.labelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBoxSetup);
			this.tabPage2.Location = new System.Drawing.Point(4, 24);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(376, 332);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "その他";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBoxSetup
			// 
			this.groupBoxSetup.Controls.Add(this.buttonSetup);
			this.groupBoxSetup.Controls.Add(this.checkBoxSetup3);
			this.groupBoxSetup.Controls.Add(this.checkBoxSetup2);
			this.groupBoxSetup.Controls.Add(this.checkBoxSetup1);
			this.groupBoxSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxSetup.Location = new System.Drawing.Point(0, 0);
			this.groupBoxSetup.Name = "groupBoxSetup";
			this.groupBoxSetup.Size = new System.Drawing.Size(376, 136);
			this.groupBoxSetup.TabIndex = 0;
			this.groupBoxSetup.TabStop = false;
			this.groupBoxSetup.Text = "各種設定";
			// 
			// buttonSetup
			// 
			this.buttonSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSetup.Location = new System.Drawing.Point(128, 104);
			this.buttonSetup.Name = "buttonSetup";
			this.buttonSetup.Size = new System.Drawing.Size(120, 24);
			this.buttonSetup.TabIndex = 3;
			this.buttonSetup.Text = "設定(&E)";
			this.buttonSetup.UseVisualStyleBackColor = true;
			this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
			// 
			// checkBoxSetup3
			// 
			this.checkBoxSetup3.AutoSize = true;
			this.checkBoxSetup3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxSetup3.Location = new System.Drawing.Point(16, 80);
			this.checkBoxSetup3.Name = "checkBoxSetup3";
			this.checkBoxSetup3.Size = new System.Drawing.Size(234, 16);
			this.checkBoxSetup3.TabIndex = 2;
			this.checkBoxSetup3.Text = "「ディスクトップ」にショートカットを追加する。(&D)";
			this.checkBoxSetup3.UseVisualStyleBackColor = true;
			// 
			// checkBoxSetup2
			// 
			this.checkBoxSetup2.AutoSize = true;
			this.checkBoxSetup2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxSetup2.Location = new System.Drawing.Point(16, 52);
			this.checkBoxSetup2.Name = "checkBoxSetup2";
			this.checkBoxSetup2.Size = new System.Drawing.Size(196, 16);
			this.checkBoxSetup2.TabIndex = 1;
			this.checkBoxSetup2.Text = "「送る」にショートカットを追加する。(&S)";
			this.checkBoxSetup2.UseVisualStyleBackColor = true;
			// 
			// checkBoxSetup1
			// 
			this.checkBoxSetup1.AutoSize = true;
			this.checkBoxSetup1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxSetup1.Location = new System.Drawing.Point(16, 24);
			this.checkBoxSetup1.Name = "checkBoxSetup1";
			this.checkBoxSetup1.Size = new System.Drawing.Size(333, 16);
			this.checkBoxSetup1.TabIndex = 0;
			this.checkBoxSetup1.Text = "archtml拡張子のファイルをこのアプリケーションに関連付けする。(&A)";
			this.checkBoxSetup1.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(383, 361);
			this.Controls.Add(this.tabControlMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "ArcHTML";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.tabControlMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBoxOther.ResumeLayout(false);
			this.groupBoxOther.PerformLayout();
			this.groupBoxOutput.ResumeLayout(false);
			this.groupBoxOutput.PerformLayout();
			this.groupBoxTarget.ResumeLayout(false);
			this.groupBoxTarget.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBoxSetup.ResumeLayout(false);
			this.groupBoxSetup.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
