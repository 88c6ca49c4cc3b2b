/*
 * Runs two kinds of work in one window: an online-update wizard and a version-maintenance editor.
 * The wizard shows one panel at a time through SetControlVisibility, and btnOk's Click handler is
 * swapped as it moves on, from btnOk_Click to DownloadNewVersion to InstallNewVersion, or to
 * DisplayEndTip. The editor tab lists VersionInfo records for a client type, uploads an installer
 * over FTP and saves or deletes records through GeneralUpdate. Each transfer sets the shared
 * "IsCarryNetOperation" property to false and starts the 10-second timer. Every progress event
 * sets it back to true, and timer_Tick reports a network error if no event came. Callers pick a
 * mode after construction by calling DisplayUpdate, DisplayReadytoDownloadTip or DisplayMaintain.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using ICSharpCode.Core;
using TORTAVIA.ZalneDex.UI.ListViewSort;

namespace Update
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// The panels SetControlVisibility switches between. The list is filled by InitControlList,
		/// so any visibility call made before that call does nothing.
		/// </summary>
		private IList<Control> controlList = new List<Control>();
		
		/// <summary>
		/// The list fetched most recently. It is overwritten both by the wizard's check and by each
		/// reload of the maintenance list.
		/// </summary>
		private IList<VersionInfo> viList;
		/// <summary>
		/// The first entry returned by GetVersionList(true), taken as the newest version. It drives
		/// the download, the install and the forced-update check in MainForm_FormClosing, and stays
		/// null until a check returns at least one entry.
		/// </summary>
		private VersionInfo latestVI;
		/// <summary>
		/// Local installer path under StartupPath\Update\. It is set by DownloadNewVersion and
		/// started by InstallNewVersion.
		/// </summary>
		private string setupFileFullName;
		/// <summary>
		/// Full FTP URI of the file being uploaded. It is copied into tbDownloadLink when the
		/// upload reaches 100%.
		/// </summary>
		private string uploadPath;
		/// <summary>
		/// Set in MainForm_FormClosing: true when the user leaves while a forced update is pending,
		/// false when they choose to stay.
		/// </summary>
		public bool IsQuitUpdate;
		/// <summary>
		/// Set by InstallNewVersion according to the ForceUpdateType of latestVI.
		/// IsInstallForcedVersion also stops MainForm_FormClosing from blocking the close.
		/// </summary>
		public bool IsInstallForcedVersion;
		public bool IsInstallUnForcedVersion;
		
		/// <summary>
		/// Pairs an enum value with display text. The ComboBox shows ToString, which is the text.
		/// </summary>
		public  class ComboBoxItem
		{	
			private object m_Value;
			
			public object Value
			{
				get { return m_Value; }
				set { m_Value = value; }
			}
			
			private string m_Text;
			
			public string Text
			{
				get { return m_Text; }
				set { m_Text = value; }
			}
			
			public override string ToString()
			{
				return m_Text;
			}
			
			public ComboBoxItem(object value, string text)
			{
				m_Value = value;
				m_Text = text;
			}
			
			/// <summary>
			/// Compares the wrapped value with obj itself, not with another item's value, so an
			/// item counts as equal to the bare enum it wraps. DisplayVersionInfo passes bare enums
			/// to Items.IndexOf.
			/// </summary>
			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}
				return object.Equals(m_Value, obj);
			}
			
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
		
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Must follow InitializeComponent, because every Init step writes to the
			// designer-created controls.
			InitUpdate();
		}
		
		/// <summary>
		/// The order matters. InitConfig must run before anything reads config. Inside
		/// InitComboBox, setting cbClientType.SelectedIndex from -1 to 0 fires
		/// cbClientType_SelectedIndexChanged, so the version list for the first client type is
		/// already fetched from GeneralUpdate during construction.
		/// </summary>
		private void InitUpdate()
		{
			InitUIByResources();
			InitImage();
			InitControlList();
			InitConfig();
			InitComboBox();
			InitListView();
			
			SetControlVisibility(plWelcome);
		}
		
		/// <summary>
		/// Replaces the designer texts with UpdateString resources. The version, client type and
		/// force type labels get ":" appended; the other labels take the resource text as it is.
		/// </summary>
		private void InitUIByResources()
		{
			// tcMaintain控件
			this.tpBasic.Text = UpdateString.Basic; 
			this.tpUpload.Text = UpdateString.Upload;
			// plBasic控件
			this.lblVersionList.Text = UpdateString.VersionList;
			this.lblDownloadLink.Text = UpdateString.DownloadLink;
			// tpUpload控件
			this.lblFileForUpload.Text = UpdateString.FileForUpload;
			this.btnBrowse.Text = UpdateString.Browse;
			this.lblVersion.Text = UpdateString.Version + ":";
			this.lblSize.Text = UpdateString.Size;
			this.lblClientType.Text = UpdateString.ClientType + ":";
			this.lblForceUpdateType.Text = UpdateString.ForceUpdateType + ":";
			this.lblUpdateDescription.Text = UpdateString.Description;
			this.lblURL.Text = UpdateString.URL;
			this.lblUserName.Text = UpdateString.UserName;
			this.lblPassword.Text = UpdateString.Password;
			this.btnUpload.Text = UpdateString.Upload;
			// plWelcome控件
			this.lblWelcome1.Text = UpdateString.Welcome;
			this.lblHelpUpdate.Text = UpdateString.UpdateTORTAVIANetViewProduct;
			this.lblUsingInternet.Text = UpdateString.Internet;
			this.lblStartSearchUpdate.Text = UpdateString.ClickNext;
			// plCheck控件
			this.lblWelcome2.Text = UpdateString.Welcome;
			// plConfig控件
			this.gbUpdateFrequency.Text = UpdateString.CommonConfig;
			this.checkBoxEnabled.Text = UpdateString.EnableUpdate;
			this.rbManual.Text = UpdateString.UpdateManually;
			this.rbWhenStart.Text = UpdateString.UpdateWhenStart;
			// plEnd控件
			this.lblThanks.Text = UpdateString.Thanks;
			this.lblEndTip.Text = UpdateString.NoAvailableUpdate;
			this.rtbLearnMore.Text = UpdateString.LearnMore;
			// 共用控件
			this.btnConfig.Text = UpdateString.Config;
			this.btnNew.Text = UpdateString.New;
			this.btnDelete.Text = UpdateString.Delete;
			this.btnSave.Text = UpdateString.Save;
			this.btnOk.Text = UpdateString.Next;
			this.btnCancel.Text = UpdateString.Cancel;
		}
		
		private void InitImage()
		{
			// The side picture comes from DataDirectory\resources\Picture\DownloadPic.jpg when
			// that file exists, otherwise from the embedded bitmap. Image.FromFile keeps the file
			// open while the image is in use.
			this.Icon = ResourceService.GetIcon("TORTAVIA.ZalneDex.Galnolio.Update.DownloadIcon") as System.Drawing.Icon;
			string imagePath = PropertyService.DataDirectory + @"\resources\Picture\DownloadPic.jpg";
			if (File.Exists(imagePath)) {
				this.pictureBoxUpdate.Image = Image.FromFile(imagePath);
			} else {
				this.pictureBoxUpdate.Image = ResourceService.GetBitmap("TORTAVIA.ZalneDex.Galnolio.Update.DownloadPic");
			}
			this.pictureBoxTip.Image = ResourceService.GetBitmap("Icons.32x32.Error");
		}
		
		/// <summary>
		/// Any control in this list that is not the one passed to SetControlVisibility is hidden.
		/// </summary>
		private void InitControlList()
		{
			controlList.Add(this.plWelcome);
			controlList.Add(this.plCheck);
			controlList.Add(this.plTip);
			controlList.Add(this.plEnd);
			controlList.Add(this.plConfig);
			controlList.Add(this.tcMaintain);
		}
		
		/// <summary>
		/// Shows the one member of controlList that is the same reference as visibleControl and
		/// hides all the others. A control not in the list leaves every panel hidden.
		/// </summary>
		private void SetControlVisibility(Control visibleControl)
		{
			foreach (Control control in controlList) {
				if (!ReferenceEquals(control, visibleControl)) {
					control.Visible = false;
					continue;
				}
				control.Visible = true;
			}
		}
		
		/// <summary>
		/// Index 0 of cbClientType is GALNOLIO_Ver_36Mon, which is the default in InitComboBox,
		/// btnNew_Click and the maintenance view. Both force-type items are added before
		/// SelectedIndex is set, because the event it fires calls ResetConfigDisplay, which selects
		/// index 0 of cbForceUpdateType.
		/// </summary>
		private void InitComboBox()
		{
			this.cbClientType.Items.Add(new MainForm.ComboBoxItem(
				ClientType.GALNOLIO_Ver_36Mon, 
				GetClientTypeDisplayText(ClientType.GALNOLIO_Ver_36Mon))
			);
			this.cbClientType.Items.Add(new MainForm.ComboBoxItem(
				ClientType.GALNOLIO_36Man, 
				GetClientTypeDisplayText(ClientType.GALNOLIO_36Man))
			);
			this.cbClientType.Items.Add(new MainForm.ComboBoxItem(
				ClientType.GALNOLIO_Ver_32, 
				GetClientTypeDisplayText(ClientType.GALNOLIO_Ver_32))
			);
			this.cbClientType.Items.Add(new MainForm.ComboBoxItem(
				ClientType.GALNOLIO_Ver_33, 
				GetClientTypeDisplayText(ClientType.GALNOLIO_Ver_33))
			);
			this.cbClientType.Items.Add(new MainForm.ComboBoxItem(
				ClientType.Server, 
				GetClientTypeDisplayText(ClientType.Server))
			);
			this.cbClientType.Items.Add(new MainForm.ComboBoxItem(
				ClientType.Database, 
				GetClientTypeDisplayText(ClientType.Database))
			);
			
			this.cbForceUpdateType.Items.Add(new MainForm.ComboBoxItem(
				ForceUpdateType.UnForceUpdate, 
				UpdateString.UnForce)
			);
			this.cbForceUpdateType.Items.Add(new MainForm.ComboBoxItem(
				ForceUpdateType.ForceUpdate, 
				UpdateString.Force)
			);
			
			this.cbClientType.SelectedIndex = 0;
			this.cbForceUpdateType.SelectedIndex = 0;
		}
		
		private void InitListView()
		{
			// The manager is not stored; constructing it attaches column-click sorting to
			// lvVersionList, with each listed column compared as text.
			new ListViewSortManager(
				this.lvVersionList, 
				new Type[] {
					typeof(ListViewTextSort),
					typeof(ListViewTextSort),
					typeof(ListViewTextSort),
					typeof(ListViewTextSort),
					typeof(ListViewTextSort)
				});
		}
		
		private Config config = null;
		
		private void InitConfig()
		{
			// Loaded once. Its Version is the installed version that server versions are compared
			// against.
			config = new Config();
			config.LoadConfig();
		}
		
		/// <summary>
		/// Setting Checked fires the CheckedChanged handlers, and each one saves config. The
		/// explicit call to checkBoxEnabled_CheckedChanged covers the case where Checked already
		/// held the stored value and no event fired, so the radio buttons' Enabled state still
		/// matches.
		/// </summary>
		private void DisplayConfig()
		{
			checkBoxEnabled.Checked = config.UpdateEnabled;
			rbManual.Checked = config.UpdateManually;
			rbWhenStart.Checked = config.UpdateWhenStart;
			checkBoxEnabled_CheckedChanged(null, EventArgs.Empty);
		}
		
		private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
		{
			// 设置panel可用
			if (checkBoxEnabled.Checked) {
				rbManual.Enabled = true;
				rbWhenStart.Enabled = true;
			} else {
				rbManual.Enabled = false;
				rbWhenStart.Enabled = false;
			}
			// Each change is written to config at once; there is no separate save step for these
			// options.
			config.UpdateEnabled = checkBoxEnabled.Checked;
			config.SaveConfig();
		}
		
		/// <summary>
		/// Both radio buttons share plUpdateFrequency, so checking one unchecks the other and both
		/// handlers run, which keeps the two stored flags opposite.
		/// </summary>
		private void rbManual_CheckedChanged(object sender, EventArgs e)
		{
			config.UpdateManually = rbManual.Checked;
			config.SaveConfig();
		}
		
		private void rbWhenStart_CheckedChanged(object sender, EventArgs e)
		{
			config.UpdateWhenStart = rbWhenStart.Checked;
			config.SaveConfig();
		}
		
		private void btnConfig_Click(object sender, EventArgs e)
		{
			SetControlVisibility(plConfig);
			DisplayConfig();
		}
		
		private void DisplayVersionList()
		{
			// 默认为客户端类型
			DisplayVersionList(GeneralUpdate.GetClientType());
		}
		
		/// <summary>
		/// Clear removes the columns as well as the items, so the three columns are rebuilt on
		/// every call. Entries with a non-empty ErrorInfo are skipped, and each row's Tag holds its
		/// VersionInfo for selection, delete and save.
		/// </summary>
		private void DisplayVersionList(ClientType type)
		{
			lvVersionList.Clear();
			
			lvVersionList.View = View.Details;
			lvVersionList.FullRowSelect = true;
			ColumnHeader newColumn = new ColumnHeader();
			newColumn.Name = "chClientType";
			newColumn.Text = UpdateString.ClientType;
			newColumn.Width = 100;
			lvVersionList.Columns.Add(newColumn);
			
			newColumn = new ColumnHeader();
			newColumn.Name = "chVersion";
			newColumn.Text = UpdateString.Version;
			newColumn.Width = 100;
			lvVersionList.Columns.Add(newColumn);
			
			newColumn = new ColumnHeader();
			newColumn.Name = "chForceUpdateType";
			newColumn.Text = UpdateString.ForceUpdateType;
			newColumn.Width = 100;
			lvVersionList.Columns.Add(newColumn);
			
			viList = GeneralUpdate.GetVersionList(false, type);
			foreach (VersionInfo vi in viList) {
				if (vi.ErrorInfo != string.Empty) {
					continue;
				}
				ListViewItem item = new ListViewItem(GetClientTypeDisplayText(vi.ClientType));
				item.Tag = vi;
				ListViewItem.ListViewSubItem sub = new ListViewItem.ListViewSubItem();
				sub.Name = "chVersion";
				sub.Text = vi.Version;
				item.SubItems.Add(sub);
				
				sub = new ListViewItem.ListViewSubItem();
				sub.Name = "chForceUpdateType";
				sub.Text = GetForceUpdateTypeDisplayText(vi.ForceUpdateType);
				item.SubItems.Add(sub);
				
				lvVersionList.Items.Add(item);
			}
		}
		
		private void lvVersionList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Details are shown only for a single selection. Deselecting leaves the fields
			// unchanged.
			if (lvVersionList.SelectedItems != null && lvVersionList.SelectedItems.Count == 1) {
				VersionInfo vi = lvVersionList.SelectedItems[0].Tag as VersionInfo;
				if (vi != null) {
					DisplayVersionInfo(vi);
				}
			}
		}
		
		private void DisplayVersionInfo(VersionInfo vi)
		{
			tbDownloadLink.Text = vi.DownloadLink;
			toolTip.SetToolTip(tbDownloadLink, tbDownloadLink.Text);
			tbVersion.Text = vi.Version;
			tbSize.Text = vi.Size.ToString();
			rtbUpdateDescription.Text = vi.UpdateDescription;
			
			// IndexOf matches through ComboBoxItem.Equals. A value with no matching item gives -1,
			// which clears the selection.
			cbClientType.SelectedIndex = cbClientType.Items.IndexOf(vi.ClientType);
			cbForceUpdateType.SelectedIndex = cbForceUpdateType.Items.IndexOf(vi.ForceUpdateType);
		}
		
		/// <summary>
		/// Any value not listed falls to the default text.
		/// </summary>
		private string GetClientTypeDisplayText(ClientType ct)
		{
			string displayText = string.Empty;
			switch (ct) {
				case ClientType.GALNOLIO_Ver_36Mon:
					displayText = "监控客户端";
					break;
				case ClientType.GALNOLIO_36Man:
					displayText = "管理客户端";
					break;
				case ClientType.GALNOLIO_Ver_32:
					displayText = "V3.2";
					break;
				case ClientType.GALNOLIO_Ver_33:
					displayText = "V3.3";
					break;
				case ClientType.Server:
					displayText = UpdateString.Server;
					break;
				case ClientType.Database:
					displayText = UpdateString.Database;
					break;
				default:
					displayText = "V3.6监控台";
					break;
			}
			return displayText;
		}
		
		/// <summary>
		/// Unknown values are shown as not forced, the same as UnForceUpdate.
		/// </summary>
		private string GetForceUpdateTypeDisplayText(ForceUpdateType fut)
		{
			string displayText = string.Empty;
			switch (fut) {
				case ForceUpdateType.UnForceUpdate:
					displayText = UpdateString.UnForce;
					break;
				case ForceUpdateType.ForceUpdate:
					displayText = UpdateString.Force;
					break;
				default:
					displayText = UpdateString.UnForce;
					break;
			}
			return displayText;
		}
		
		/// <summary>
		/// First wizard stage. pbCheck is set to a fixed 30 before the version list is fetched on
		/// the UI thread. An empty list or an exception returns early with btnOk still disabled.
		/// The outcome then picks the next handler: an entry with ErrorInfo shows an error tip and
		/// leads to DisplayEndTip; a newer version shows the tip and leads to DownloadNewVersion;
		/// otherwise the end panel appears at once.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			btnConfig.Enabled = false;
			btnOk.Enabled = false;
			SetControlVisibility(plCheck);
			lblCheck.Text	= UpdateString.Check;
			lblWait.Text = UpdateString.NeedShortTime;
			lblCheckProgress.Text	= UpdateString.ConnectServer;
			lblCheckProgress.Visible = true;
			pbCheck.Visible = true;
			pbCheck.Value = 30;
			
			try {
				viList = GeneralUpdate.GetVersionList(true);
				if (viList != null && viList.Count > 0) {
					latestVI = viList[0];
				} else {
					SetControlVisibility(plTip);
					DisplayUpdateTip(false, null);
					return;
				}
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				return;
			}
			
			btnOk.Enabled = true;
			lblCheckProgress.Text	= UpdateString.CheckCompleted;
			pbCheck.Value = 100;
			SetControlVisibility(plTip);
			if (latestVI.ErrorInfo == string.Empty) {
				if (GeneralUpdate.IsVersionNewer(latestVI.Version, config.Version)) {
					DisplayUpdateTip(true, latestVI);
					btnOk.Text = UpdateString.DownloadNow;
					// Delegates compare equal by target and method, so this removes the existing
					// handler. Removing before adding keeps exactly one subscription if this
					// branch runs twice.
					btnOk.Click -= new System.EventHandler(btnOk_Click);
					btnOk.Click -= new System.EventHandler(DownloadNewVersion);
					btnOk.Click += new System.EventHandler(DownloadNewVersion);
				} else {
					btnOk.Click -= new System.EventHandler(btnOk_Click);
					DisplayEndTip(sender, e);
				}
			} else {
				DisplayUpdateTip(false, latestVI);
				btnOk.Click -= new System.EventHandler(btnOk_Click);
				btnOk.Click -= new System.EventHandler(DisplayEndTip);
				btnOk.Click += new System.EventHandler(DisplayEndTip);
			}
		}
		
		private void DownloadNewVersion(object sender, EventArgs e)
		{
			btnOk.Enabled = false;
			SetControlVisibility(plCheck);
			lblCheck.Text	= UpdateString.WaitForDownload;
			lblWait.Text = UpdateString.NeedLongTime;
			lblCheckProgress.Text	= UpdateString.ConnectServer;
			
			string downloadLink = latestVI.DownloadLink;
			int pos = downloadLink.LastIndexOf("/");
			string fileName = downloadLink.Substring(pos + 1, downloadLink.Length - pos - 1);
			
			string tempDir = System.Windows.Forms.Application.StartupPath + @"\Update\";
			if (!Directory.Exists(tempDir)) {
				Directory.CreateDirectory(tempDir);
			}
			setupFileFullName = Path.Combine(tempDir, fileName);
			// A file already present with exactly latestVI.Size bytes is reused without
			// downloading. Any other length is downloaded again over the old file.
			if (File.Exists(setupFileFullName)) {
				FileInfo fileInfo = new FileInfo(setupFileFullName);
				if (fileInfo != null && fileInfo.Length == latestVI.Size) {
					OnDownloadCompleted();
					return;
				}
			}
			
			// Only the first three characters choose the transport: "ftp" in any case uses
			// FtpUpdate, and anything else uses HttpUpdate.
			string downloadType = downloadLink.Substring(0, 3);
			try {
				GeneralUpdate gu;
				if (downloadType.ToLower() == "ftp")
				{
					gu = new FtpUpdate();
				}
				else
				{
					gu = new HttpUpdate();
				}
				gu.DownloadProgressChanged	-= this.au_DownloadProgressChanged;
				gu.DownloadProgressChanged	+= this.au_DownloadProgressChanged;
				Uri downloadUri = new Uri(latestVI.DownloadLink, UriKind.Absolute);
				gu.DownloadFileAsync(downloadUri, setupFileFullName);
				// Marks the transfer as unconfirmed before starting the timer. If no progress
				// event clears the mark within 10 seconds, timer_Tick reports a network error.
				IdentifyIsCarryNetOperation("Set", false);
				this.Cursor = Cursors.WaitCursor;
				timer.Enabled = true;
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				return;
			}
			lblCheckProgress.Text = UpdateString.Downloading;
		}
		
		/// <summary>
		/// The percentage comes from bytes received against latestVI.Size rather than from
		/// e.ProgressPercentage. For example, 512000 of 2048000 bytes gives 25. Completion,
		/// however, is judged by e.ProgressPercentage reaching 100.
		/// </summary>
		private void au_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			IdentifyIsCarryNetOperation("Set", true);
			int percentage = 0;
			if (latestVI.Size <= 0) {
				percentage = 100;
			} else {
				percentage = Convert.ToInt32((double)e.BytesReceived 
					/ latestVI.Size
					* 100d);
			}
			pbCheck.Value = percentage;
			lblCheckProgress.Text = UpdateString.ProgressPercentage 
				+ ": " 
				+ percentage.ToString() 
				+ "%...";
			if (e.ProgressPercentage == 100) {
				OnDownloadCompleted();
			}
		}
		
		/// <summary>
		/// A version that is not forced waits for the user to click "Install now". A forced version
		/// installs at once with a null sender, which skips the confirmation question.
		/// </summary>
		private void OnDownloadCompleted()
		{
			this.Cursor = Cursors.Arrow;
			IdentifyIsCarryNetOperation("Set", true);
			btnOk.Enabled = true;
			pbCheck.Value = 100;
			lblCheckProgress.Text = UpdateString.DownloadCompleted;
			if (latestVI.ForceUpdateType == ForceUpdateType.UnForceUpdate) {
				btnOk.Text = UpdateString.InstallNow;
				btnOk.Click -= new System.EventHandler(DownloadNewVersion);
				btnOk.Click -= new System.EventHandler(InstallNewVersion);
				btnOk.Click += new System.EventHandler(InstallNewVersion);
			} else {
				InstallNewVersion(null, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// A non-null sender means a button click, so the user is asked first; declining closes the
		/// top-level form. On success the installer is started and the current process is killed
		/// immediately, so MainForm_FormClosing and any code after ShowDialog do not run. If
		/// starting fails, the DialogResult already set still closes a modal form.
		/// </summary>
		private void InstallNewVersion(object sender, EventArgs e)
		{
			if (sender != null) {
				bool isContinue = MessageService.AskQuestion(
					ResourceService.GetString(
						"TORTAVIA.ZalneDex.Galnolio.Update.QueryInstall"));
				if (!isContinue) {
					((sender as Control).TopLevelControl as Form).Close();
					return;
				}
			}
			
			if (latestVI.ForceUpdateType == ForceUpdateType.UnForceUpdate) {
				IsInstallUnForcedVersion = true;
			} else {
				IsInstallForcedVersion = true;
			}
			DialogResult = DialogResult.OK;
			try {
				Process.Start(setupFileFullName);
				System.Diagnostics.Process.GetCurrentProcess().Kill();
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				return;
			}
		}
		
		/// <summary>
		/// When isSucceed is true, vi must not be null. On failure, a null vi shows the general
		/// error text instead of vi.ErrorInfo.
		/// </summary>
		private void DisplayUpdateTip(bool isSucceed, VersionInfo vi)
		{
			if (isSucceed) {
				pictureBoxTip.Image = ResourceService.GetBitmap("Icons.32x32.Information");
				lblTip.Text	= UpdateString.UpdateTip;
				rtbTip.Text	= UpdateString.FindNewVersion;
				if (vi.ForceUpdateType == ForceUpdateType.UnForceUpdate) {
					rtbTip.AppendText("\r\n" + UpdateString.NeedUnforceUpdate);
				} else {
					rtbTip.AppendText("\r\n" + UpdateString.NeedForceUpdate);
				}
				lblDescription.Text = UpdateString.Description;
				rtbDescription.Text = vi.UpdateDescription;
			} else {
				pictureBoxTip.Image = ResourceService.GetBitmap("Icons.32x32.Error");
				lblTip.Text	= UpdateString.ErrorTip;
				rtbTip.Text	= UpdateString.CheckFailed;
				lblDescription.Text	= UpdateString.Description;
				if (vi != null) {
					rtbDescription.Text	= vi.ErrorInfo;
				} else {
					rtbDescription.Text	= UpdateString.GeneralErrorInfo;
				}
			}
		}
		
		private void DisplayEndTip(object sender, EventArgs e)
		{
			SetControlVisibility(plEnd);
			btnOk.Text = UpdateString.Ok;
			// With DialogResult set on the button, the next click closes a modal form with OK.
			btnOk.DialogResult = DialogResult.OK;
		}
		
		private void rtbLearnMore_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			try {
				// Opens the clicked link text in IExplore.exe. A failure to start is shown as an
				// error and goes no further.
				Process.Start("IExplore.exe", e.LinkText);
			} catch(Exception ex) {
				MessageService.ShowError(ex.Message);
			}
		}
		
		/// <summary>
		/// v3.6监控台准备下载更新
		/// </summary>
		public void DisplayReadytoDownloadTip()
		{
			// Skips the welcome and check panels. Unlike btnOk_Click, it does not compare
			// versions, so any error-free latest entry is offered for download. On early returns
			// btnOk stays disabled.
			DisplayUpdate();
			btnOk.Enabled = false;
			lblCheckProgress.Visible = true;
			pbCheck.Visible = true;
			SetControlVisibility(plTip);
			try {
				viList = GeneralUpdate.GetVersionList(true);
				if (viList != null && viList.Count > 0) {
					latestVI = viList[0];
				} else {
					DisplayUpdateTip(false, null);
					return;
				}
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				return;
			}
			if (latestVI.ErrorInfo != string.Empty) {
				DisplayUpdateTip(false, latestVI);
				return;
			}
			
			DisplayUpdateTip(true, latestVI);
			btnOk.Enabled = true;
			btnOk.Text = UpdateString.DownloadNow;
			btnOk.Click -= new System.EventHandler(btnOk_Click);
			btnOk.Click -= new System.EventHandler(DownloadNewVersion);
			btnOk.Click += new System.EventHandler(DownloadNewVersion);
		}
		
		/// <summary>
		/// 在线更新
		/// </summary>
		public void DisplayUpdate()
		{
			// Update mode hides the three maintenance buttons.
			this.Text = UpdateString.OnlineUpdate;
			btnNew.Visible = false;
			btnDelete.Visible = false;
			btnSave.Visible = false;
		}
		
		/// <summary>
		/// 版本维护
		/// </summary>
		public void DisplayMaintain()
		{
			// Maintenance mode hides the wizard buttons. Calling the combo handler directly
			// reloads the list for the client type currently selected.
			this.Text = UpdateString.VersionMaintain;
			btnConfig.Visible = false;
			btnOk.Visible = false;
			SetControlVisibility(tcMaintain);
			
			cbClientType_SelectedIndexChanged(this, EventArgs.Empty);
			if (lvVersionList.Items != null 
			    && lvVersionList.Items.Count > 0 
			    && lvVersionList.Items[0] != null)
			{
				lvVersionList.Focus();
			}
		}
		
		/// <summary>
		/// Blocks closing only while a newer forced version was found and is not being installed.
		/// Answering yes cancels the close; answering no lets it close and sets IsQuitUpdate. The
		/// timer is stopped on every path that closes.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (latestVI != null 
			    && GeneralUpdate.IsVersionNewer(latestVI.Version, config.Version) 
			    && latestVI.ForceUpdateType == ForceUpdateType.ForceUpdate 
			    && !IsInstallForcedVersion) {
				if (MessageService.AskQuestion(UpdateString.ForceUpdateDescription)) {
					IsQuitUpdate = false;
					e.Cancel = true;
					return;
				} else {
					IsQuitUpdate = true;
					e.Cancel = false;
					timer.Enabled = false;
					return;
				}
			}
			timer.Enabled = false;
		}
		
		private void btnNew_Click(object sender, EventArgs e)
		{
			// Setting SelectedIndex to 0 fires no event when it is already 0. The final
			// SelectedChange therefore always resets the fields and reloads the list.
			tbDownloadLink.Clear();
			tbFileForUpload.Clear();
			tbVersion.Clear();
			tbSize.Clear();
			rtbUpdateDescription.Clear();
			cbClientType.SelectedIndex = 0;
			cbForceUpdateType.SelectedIndex = 0;
			// 一定要放到最后，确保已经设置完成，有显示值
			SelectedChange();
		}
		
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// With nothing selected the user is told to pick a row. Otherwise the first selected
			// row's VersionInfo is confirmed with its type and version.
			if (lvVersionList.SelectedItems != null 
			    && lvVersionList.SelectedItems.Count == 0) {
				MessageService.ShowMessage(UpdateString.SelectDelete);
				return;
			}
			VersionInfo vi = lvVersionList.SelectedItems[0].Tag as VersionInfo;
			bool isContinue = MessageService.AskQuestion(
				UpdateString.ConfirmDelete 
				+ "----" 
				+ UpdateString.ClientType 
				+ ": "
				+ GetClientTypeDisplayText(vi.ClientType) 
				+ ", " 
				+ UpdateString.Version 
				+ ": " 
				+ vi.Version
				+ "?");
			if (!isContinue) {
				return;
			}
			
			string errInfo = string.Empty;
			try {
				errInfo = GeneralUpdate.DeleteVersionInfo(vi);
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				return;
			}
			// An empty errInfo means success. DisplayVersionList() reloads using
			// GeneralUpdate.GetClientType(), and SelectedChange then reloads again, so the list
			// finally shown matches the combo selection.
			if (errInfo == string.Empty) {
				MessageService.ShowMessage(UpdateString.DeleteSucceed);
				DisplayVersionList();
			} else {
				MessageService.ShowMessage(UpdateString.DeleteFailed 
				                           + ", "
				                           + UpdateString.ErrorInfo
				                           + ": "
				                           + errInfo);
			}
			SelectedChange();
		}
		
		/// <summary>
		/// The selected entry is captured before saving. If the size is blank but an upload file is
		/// chosen, its size and product version are read first, which also overwrites tbVersion.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (!IsVersionInfoPrepared()) {
				return;
			}
			
			VersionInfo existedInfo = null;
			if (lvVersionList.SelectedItems.Count > 0) {
				existedInfo = lvVersionList.SelectedItems[0].Tag as VersionInfo;
			}
			string errInfo = string.Empty;
			if (tbSize.Text.Trim().Length <= 0 && tbFileForUpload.Text.Trim().Length > 0) {
				DisplayFileInfo(tbFileForUpload.Text.Trim());
			}
			VersionInfo vi = null;
			try {
				vi = PrepareVersionInfo();
				errInfo = GeneralUpdate.SetVersionInfo(vi);
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				return;
			}
			// After a successful save, a selected entry with a different version is deleted, so
			// changing the version number replaces the entry. A failure of that delete is only
			// logged and the save still counts as succeeded.
			if (errInfo == string.Empty && existedInfo != null && existedInfo.Version != vi.Version) {
				try {
					GeneralUpdate.DeleteVersionInfo(existedInfo);
				} catch (Exception ex) {
					ICSharpCode.Core.LoggingService.Error(
						"替换版本信息时，删除已有版本信息失败！\r\n" 
						+ ex.ToString());
				}
			}
			if (errInfo == string.Empty) {
				MessageService.ShowMessage(UpdateString.SaveSucceed);
				DisplayVersionList();
			} else {
				MessageService.ShowMessage(UpdateString.SaveFailed 
				                           + ", " 
				                           + UpdateString.ErrorInfo + ": " + errInfo);
			}
			SelectedChange();
		}
		
		private bool IsVersionInfoPrepared()
		{
			// tbDownloadLink is read-only, so it is filled only by a finished upload or by
			// selecting an existing entry.
			if (tbDownloadLink.Text == string.Empty) {
				MessageService.ShowMessage(UpdateString.UploadFirst);
				return false;
			}
			if (rtbUpdateDescription.Text == string.Empty) {
				MessageService.ShowMessage(UpdateString.InputUpdateDescription);
				return false;
			}
			return true;
		}
		
		private VersionInfo PrepareVersionInfo()
		{
			VersionInfo vi = new VersionInfo();
			vi.DownloadLink = tbDownloadLink.Text;
			vi.Version = tbVersion.Text;
			// Convert.ToInt32 throws on an empty or non-numeric size and on values above
			// Int32.MaxValue. btnSave_Click catches the exception and shows it.
			vi.Size = Convert.ToInt32(tbSize.Text);
			vi.ClientType = (ClientType) (cbClientType.SelectedItem as MainForm.ComboBoxItem).Value;
			vi.ForceUpdateType = (ForceUpdateType) (cbForceUpdateType.SelectedItem as MainForm.ComboBoxItem).Value;
			vi.UpdateDescription = rtbUpdateDescription.Text;
			
			return vi;
		}
		
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// A chosen file fills the path, its tooltip, and the size and version fields.
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = UpdateString.SelectFile;
			ofd.Filter = UpdateString.InstallationFileType;
			ofd.InitialDirectory = Directory.GetCurrentDirectory();
			if (ofd.ShowDialog() == DialogResult.OK) {
				tbFileForUpload.Text = ofd.FileName;
				toolTip.SetToolTip(tbFileForUpload, tbFileForUpload.Text);
				DisplayFileInfo(ofd.FileName);
			}
		}
		
		/// <summary>
		/// 获取文件大小和文件版本等信息
		/// </summary>
		/// <param name="fileFullName"></param>
		private void DisplayFileInfo(string fileFullName)
		{
			// The version is the file's product version from its version resource. A file without
			// one leaves tbVersion empty.
			FileInfo fi = new FileInfo(fileFullName);
			tbSize.Text = fi.Length.ToString();
			FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(fileFullName);
			tbVersion.Text = fvi.ProductVersion;
		}
		
		private void btnUpload_Click(object sender, EventArgs e)
		{
			// Without a file, the browse dialog opens instead of uploading. tbURL is checked for
			// emptiness before the Substring below, so Length - 1 is never negative.
			if (tbFileForUpload.Text == string.Empty) {
				MessageService.ShowMessage(UpdateString.SelectFile);
				btnBrowse_Click(null, EventArgs.Empty);				
				return;
			}
			if (tbURL.Text == string.Empty) {
				MessageService.ShowMessage(UpdateString.InputURL);
				tbURL.Focus();
				return;
			}
			
			try {
				string localFileFullName = tbFileForUpload.Text;
				
				string ftpUri = tbURL.Text;
				string fileName = Path.GetFileName(localFileFullName);
				
				// 上传时使用的文件路径
				if (ftpUri.Substring(ftpUri.Length - 1, 1) != "/") {
					uploadPath = ftpUri + "/" + fileName;
				} else {
					uploadPath = ftpUri + fileName;
				}
				
				Uri ftpPath = new Uri(uploadPath, UriKind.Absolute);
				// Uploads always use FtpUpdate, whatever scheme is typed, with the trimmed user
				// name and password.
				GeneralUpdate fu = new FtpUpdate();
				string userName = tbUserName.Text.Trim();
				string password = tbPassword.Text.Trim();
				NetworkCredential credentials = new NetworkCredential(userName, password);
				fu.UploadProgressChanged -= this.fu_UploadProgressChanged;
				fu.UploadProgressChanged += this.fu_UploadProgressChanged;
				fu.UploadFileAsync(ftpPath, localFileFullName, credentials);

				IdentifyIsCarryNetOperation("Set", false);

				btnUpload.Enabled = false;
				lblUploadProgress.Visible = true;
				pbUpload.Visible = true;
				pbUpload.Value = 0;
				this.Cursor = Cursors.WaitCursor;
				timer.Enabled = true;
			} catch (UriFormatException) {
				MessageService.ShowError(UpdateString.ErrorFtpAddress);
				btnUpload.Enabled = true;
				return;
			} catch (Exception ex) {
				MessageService.ShowError(ex.Message);
				btnUpload.Enabled = true;
				return;
			}
			lblUploadProgress.Text = UpdateString.Uploading;
		}
		
		void fu_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
		{
			IdentifyIsCarryNetOperation("Set", true);
			pbUpload.Value = e.ProgressPercentage;
			// Only at 100% is the download link filled in, which lets IsVersionInfoPrepared pass
			// and btnSave_Click proceed.
			if (e.ProgressPercentage == 100) {
				this.Cursor = Cursors.Arrow;
				lblUploadProgress.Text = UpdateString.UploadCompleted;
				tbDownloadLink.Text = uploadPath;
				toolTip.SetToolTip(tbDownloadLink, tbDownloadLink.Text);
				btnUpload.Enabled = true;
			}
		}
		
		/// <summary>
		/// One-shot: the timer disables itself on the first tick. If no progress event cleared the
		/// mark, it writes the error to both progress labels and re-enables both action buttons.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			timer.Enabled = false;
			// 网络未确认
			if (!IdentifyIsCarryNetOperation("Get", false)) {
				MessageService.ShowError(UpdateString.NetworkError);
				lblCheckProgress.Text = UpdateString.NetworkError;
				lblUploadProgress.Text = UpdateString.NetworkError;
				btnOk.Enabled = true;
				btnUpload.Enabled = true;
				this.Cursor = Cursors.Arrow;
			}
		}
		
		/// <summary>
		/// "Set" stores value under IsCarryNetOperation and returns true. "Get" reads it,
		/// defaulting to false. Any other operation string returns true and touches nothing.
		/// </summary>
		private bool IdentifyIsCarryNetOperation(string operation, bool value)
		{
			if (operation == "Set") {
				PropertyService.Set("IsCarryNetOperation", value);
				return true;
			} else if (operation == "Get") {
				return PropertyService.Get("IsCarryNetOperation", false);
			} else {
				return true;
			}
		}
		
		private void cbClientType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectedChange();
		}
		
		/// <summary>
		/// Clears the detail fields but keeps cbClientType and tbFileForUpload.
		/// </summary>
		private void ResetConfigDisplay()
		{
			tbDownloadLink.Text = "";
			tbVersion.Text = "";
			tbSize.Text = "";
			cbForceUpdateType.SelectedIndex = 0;
			rtbUpdateDescription.Text = "";
		}
		
		private void SelectedChange()
		{
			ResetConfigDisplay();
			// Guards against there being no selection, since only a ComboBoxItem can supply the
			// client type to load.
			if (cbClientType.SelectedItem is MainForm.ComboBoxItem) {
				DisplayVersionList((ClientType) (cbClientType.SelectedItem as MainForm.ComboBoxItem).Value);
			}
		}
	}
}
