namespace Update
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.plMain = new System.Windows.Forms.Panel();
			this.pictureBoxUpdate = new System.Windows.Forms.PictureBox();
			this.tcMaintain = new System.Windows.Forms.TabControl();
			this.tpBasic = new System.Windows.Forms.TabPage();
			this.plBasic = new System.Windows.Forms.Panel();
			this.rtbUpdateDescription = new System.Windows.Forms.RichTextBox();
			this.tbSize = new System.Windows.Forms.TextBox();
			this.tbVersion = new System.Windows.Forms.TextBox();
			this.cbClientType = new System.Windows.Forms.ComboBox();
			this.lblClientType = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblForceUpdateType = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.cbForceUpdateType = new System.Windows.Forms.ComboBox();
			this.lblVersionList = new System.Windows.Forms.Label();
			this.lblUpdateDescription = new System.Windows.Forms.Label();
			this.lblDownloadLink = new System.Windows.Forms.Label();
			this.tbUpdateDescription = new System.Windows.Forms.TextBox();
			this.tbDownloadLink = new System.Windows.Forms.TextBox();
			this.lvVersionList = new System.Windows.Forms.ListView();
			this.tpUpload = new System.Windows.Forms.TabPage();
			this.lblFileForUpload = new System.Windows.Forms.Label();
			this.tbFileForUpload = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.pbUpload = new System.Windows.Forms.ProgressBar();
			this.btnUpload = new System.Windows.Forms.Button();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUploadProgress = new System.Windows.Forms.Label();
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.tbURL = new System.Windows.Forms.TextBox();
			this.lblURL = new System.Windows.Forms.Label();
			this.plCheck = new System.Windows.Forms.Panel();
			this.pbCheck = new System.Windows.Forms.ProgressBar();
			this.lblCheckProgress = new System.Windows.Forms.Label();
			this.lblWait = new System.Windows.Forms.Label();
			this.lblCheck = new System.Windows.Forms.Label();
			this.lblWelcome2 = new System.Windows.Forms.Label();
			this.plWelcome = new System.Windows.Forms.Panel();
			this.lblWelcome1 = new System.Windows.Forms.Label();
			this.lblHelpUpdate = new System.Windows.Forms.Label();
			this.lblStartSearchUpdate = new System.Windows.Forms.Label();
			this.lblUsingInternet = new System.Windows.Forms.Label();
			this.plConfig = new System.Windows.Forms.Panel();
			this.gbUpdateFrequency = new System.Windows.Forms.GroupBox();
			this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
			this.plUpdateFrequency = new System.Windows.Forms.Panel();
			this.rbWhenStart = new System.Windows.Forms.RadioButton();
			this.rbManual = new System.Windows.Forms.RadioButton();
			this.plEnd = new System.Windows.Forms.Panel();
			this.lblEndTip = new System.Windows.Forms.Label();
			this.rtbLearnMore = new System.Windows.Forms.RichTextBox();
			this.lblThanks = new System.Windows.Forms.Label();
			this.plTip = new System.Windows.Forms.Panel();
			this.lblDescription = new System.Windows.Forms.Label();
			this.pictureBoxTip = new System.Windows.Forms.PictureBox();
			this.lblTip = new System.Windows.Forms.Label();
			this.rtbDescription = new System.Windows.Forms.RichTextBox();
			this.rtbTip = new System.Windows.Forms.RichTextBox();
			this.btnConfig = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnNew = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.plMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpdate)).BeginInit();
			this.tcMaintain.SuspendLayout();
			this.tpBasic.SuspendLayout();
			this.plBasic.SuspendLayout();
			this.tpUpload.SuspendLayout();
			this.plCheck.SuspendLayout();
			this.plWelcome.SuspendLayout();
			this.plConfig.SuspendLayout();
			this.gbUpdateFrequency.SuspendLayout();
			this.plUpdateFrequency.SuspendLayout();
			this.plEnd.SuspendLayout();
			this.plTip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTip)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(311, 293);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(79, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "下一步(&N)";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(392, 293);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// plMain
			// 
			this.plMain.Controls.Add(this.pictureBoxUpdate);
			this.plMain.Controls.Add(this.tcMaintain);
			this.plMain.Controls.Add(this.plCheck);
			this.plMain.Controls.Add(this.plWelcome);
			this.plMain.Controls.Add(this.plConfig);
			this.plMain.Controls.Add(this.plEnd);
			this.plMain.Controls.Add(this.plTip);
			this.plMain.Location = new System.Drawing.Point(6, 5);
			this.plMain.Name = "plMain";
			this.plMain.Size = new System.Drawing.Size(460, 284);
			this.plMain.TabIndex = 2;
			// 
			// pictureBoxUpdate
			// 
			this.pictureBoxUpdate.Location = new System.Drawing.Point(-1, -1);
			this.pictureBoxUpdate.Name = "pictureBoxUpdate";
			this.pictureBoxUpdate.Size = new System.Drawing.Size(102, 284);
			this.pictureBoxUpdate.TabIndex = 0;
			this.pictureBoxUpdate.TabStop = false;
			// 
			// tcMaintain
			// 
			this.tcMaintain.Controls.Add(this.tpBasic);
			this.tcMaintain.Controls.Add(this.tpUpload);
			this.tcMaintain.Location = new System.Drawing.Point(100, 0);
			this.tcMaintain.Name = "tcMaintain";
			this.tcMaintain.SelectedIndex = 0;
			this.tcMaintain.Size = new System.Drawing.Size(367, 285);
			this.tcMaintain.TabIndex = 10;
			// 
			// tpBasic
			// 
			this.tpBasic.Controls.Add(this.plBasic);
			this.tpBasic.Location = new System.Drawing.Point(4, 21);
			this.tpBasic.Name = "tpBasic";
			this.tpBasic.Padding = new System.Windows.Forms.Padding(3);
			this.tpBasic.Size = new System.Drawing.Size(359, 260);
			this.tpBasic.TabIndex = 0;
			this.tpBasic.Text = "基本";
			this.tpBasic.UseVisualStyleBackColor = true;
			// 
			// plBasic
			// 
			this.plBasic.Controls.Add(this.rtbUpdateDescription);
			this.plBasic.Controls.Add(this.tbSize);
			this.plBasic.Controls.Add(this.tbVersion);
			this.plBasic.Controls.Add(this.cbClientType);
			this.plBasic.Controls.Add(this.lblClientType);
			this.plBasic.Controls.Add(this.lblVersion);
			this.plBasic.Controls.Add(this.lblForceUpdateType);
			this.plBasic.Controls.Add(this.lblSize);
			this.plBasic.Controls.Add(this.cbForceUpdateType);
			this.plBasic.Controls.Add(this.lblVersionList);
			this.plBasic.Controls.Add(this.lblUpdateDescription);
			this.plBasic.Controls.Add(this.lblDownloadLink);
			this.plBasic.Controls.Add(this.tbUpdateDescription);
			this.plBasic.Controls.Add(this.tbDownloadLink);
			this.plBasic.Controls.Add(this.lvVersionList);
			this.plBasic.Location = new System.Drawing.Point(0, 0);
			this.plBasic.Name = "plBasic";
			this.plBasic.Size = new System.Drawing.Size(359, 260);
			this.plBasic.TabIndex = 9;
			// 
			// rtbUpdateDescription
			// 
			this.rtbUpdateDescription.BackColor = System.Drawing.SystemColors.Window;
			this.rtbUpdateDescription.Location = new System.Drawing.Point(89, 208);
			this.rtbUpdateDescription.Name = "rtbUpdateDescription";
			this.rtbUpdateDescription.Size = new System.Drawing.Size(262, 37);
			this.rtbUpdateDescription.TabIndex = 15;
			this.rtbUpdateDescription.Text = "";
			// 
			// tbSize
			// 
			this.tbSize.Location = new System.Drawing.Point(271, 144);
			this.tbSize.Name = "tbSize";
			this.tbSize.ReadOnly = true;
			this.tbSize.Size = new System.Drawing.Size(80, 21);
			this.tbSize.TabIndex = 5;
			// 
			// tbVersion
			// 
			this.tbVersion.Location = new System.Drawing.Point(89, 144);
			this.tbVersion.Name = "tbVersion";
			this.tbVersion.Size = new System.Drawing.Size(87, 21);
			this.tbVersion.TabIndex = 4;
			// 
			// cbClientType
			// 
			this.cbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbClientType.FormattingEnabled = true;
			this.cbClientType.Location = new System.Drawing.Point(89, 174);
			this.cbClientType.Name = "cbClientType";
			this.cbClientType.Size = new System.Drawing.Size(87, 20);
			this.cbClientType.TabIndex = 14;
			this.cbClientType.SelectedIndexChanged += new System.EventHandler(this.cbClientType_SelectedIndexChanged);
			// 
			// lblClientType
			// 
			this.lblClientType.AutoSize = true;
			this.lblClientType.Location = new System.Drawing.Point(7, 178);
			this.lblClientType.Name = "lblClientType";
			this.lblClientType.Size = new System.Drawing.Size(71, 12);
			this.lblClientType.TabIndex = 13;
			this.lblClientType.Text = "客户端类型:";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(7, 148);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(35, 12);
			this.lblVersion.TabIndex = 13;
			this.lblVersion.Text = "版本:";
			// 
			// lblForceUpdateType
			// 
			this.lblForceUpdateType.AutoSize = true;
			this.lblForceUpdateType.Location = new System.Drawing.Point(182, 178);
			this.lblForceUpdateType.Name = "lblForceUpdateType";
			this.lblForceUpdateType.Size = new System.Drawing.Size(59, 12);
			this.lblForceUpdateType.TabIndex = 13;
			this.lblForceUpdateType.Text = "升级类型:";
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(182, 148);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(71, 12);
			this.lblSize.TabIndex = 13;
			this.lblSize.Text = "大小(字节):";
			// 
			// cbForceUpdateType
			// 
			this.cbForceUpdateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbForceUpdateType.FormattingEnabled = true;
			this.cbForceUpdateType.Location = new System.Drawing.Point(271, 175);
			this.cbForceUpdateType.Name = "cbForceUpdateType";
			this.cbForceUpdateType.Size = new System.Drawing.Size(80, 20);
			this.cbForceUpdateType.TabIndex = 14;
			// 
			// lblVersionList
			// 
			this.lblVersionList.AutoSize = true;
			this.lblVersionList.Location = new System.Drawing.Point(7, 9);
			this.lblVersionList.Name = "lblVersionList";
			this.lblVersionList.Size = new System.Drawing.Size(119, 12);
			this.lblVersionList.TabIndex = 13;
			this.lblVersionList.Text = "升级服务器版本列表:";
			// 
			// lblUpdateDescription
			// 
			this.lblUpdateDescription.AutoSize = true;
			this.lblUpdateDescription.Location = new System.Drawing.Point(7, 208);
			this.lblUpdateDescription.Name = "lblUpdateDescription";
			this.lblUpdateDescription.Size = new System.Drawing.Size(59, 12);
			this.lblUpdateDescription.TabIndex = 13;
			this.lblUpdateDescription.Text = "升级说明:";
			// 
			// lblDownloadLink
			// 
			this.lblDownloadLink.AutoSize = true;
			this.lblDownloadLink.Location = new System.Drawing.Point(7, 118);
			this.lblDownloadLink.Name = "lblDownloadLink";
			this.lblDownloadLink.Size = new System.Drawing.Size(59, 12);
			this.lblDownloadLink.TabIndex = 13;
			this.lblDownloadLink.Text = "升级地址:";
			// 
			// tbUpdateDescription
			// 
			this.tbUpdateDescription.Location = new System.Drawing.Point(89, 208);
			this.tbUpdateDescription.Name = "tbUpdateDescription";
			this.tbUpdateDescription.Size = new System.Drawing.Size(262, 21);
			this.tbUpdateDescription.TabIndex = 6;
			this.tbUpdateDescription.Visible = false;
			// 
			// tbDownloadLink
			// 
			this.tbDownloadLink.Location = new System.Drawing.Point(89, 114);
			this.tbDownloadLink.Name = "tbDownloadLink";
			this.tbDownloadLink.ReadOnly = true;
			this.tbDownloadLink.Size = new System.Drawing.Size(262, 21);
			this.tbDownloadLink.TabIndex = 1;
			// 
			// lvVersionList
			// 
			this.lvVersionList.HideSelection = false;
			this.lvVersionList.Location = new System.Drawing.Point(7, 29);
			this.lvVersionList.Name = "lvVersionList";
			this.lvVersionList.Size = new System.Drawing.Size(344, 77);
			this.lvVersionList.TabIndex = 0;
			this.lvVersionList.UseCompatibleStateImageBehavior = false;
			this.lvVersionList.View = System.Windows.Forms.View.Details;
			this.lvVersionList.SelectedIndexChanged += new System.EventHandler(this.lvVersionList_SelectedIndexChanged);
			// 
			// tpUpload
			// 
			this.tpUpload.Controls.Add(this.lblFileForUpload);
			this.tpUpload.Controls.Add(this.tbFileForUpload);
			this.tpUpload.Controls.Add(this.btnBrowse);
			this.tpUpload.Controls.Add(this.pbUpload);
			this.tpUpload.Controls.Add(this.btnUpload);
			this.tpUpload.Controls.Add(this.tbPassword);
			this.tpUpload.Controls.Add(this.lblPassword);
			this.tpUpload.Controls.Add(this.lblUploadProgress);
			this.tpUpload.Controls.Add(this.tbUserName);
			this.tpUpload.Controls.Add(this.lblUserName);
			this.tpUpload.Controls.Add(this.tbURL);
			this.tpUpload.Controls.Add(this.lblURL);
			this.tpUpload.Location = new System.Drawing.Point(4, 21);
			this.tpUpload.Name = "tpUpload";
			this.tpUpload.Padding = new System.Windows.Forms.Padding(3);
			this.tpUpload.Size = new System.Drawing.Size(359, 260);
			this.tpUpload.TabIndex = 1;
			this.tpUpload.Text = "上传";
			this.tpUpload.UseVisualStyleBackColor = true;
			// 
			// lblFileForUpload
			// 
			this.lblFileForUpload.AutoSize = true;
			this.lblFileForUpload.Location = new System.Drawing.Point(8, 115);
			this.lblFileForUpload.Name = "lblFileForUpload";
			this.lblFileForUpload.Size = new System.Drawing.Size(59, 12);
			this.lblFileForUpload.TabIndex = 21;
			this.lblFileForUpload.Text = "上传文件:";
			// 
			// tbFileForUpload
			// 
			this.tbFileForUpload.Location = new System.Drawing.Point(90, 111);
			this.tbFileForUpload.Name = "tbFileForUpload";
			this.tbFileForUpload.ReadOnly = true;
			this.tbFileForUpload.Size = new System.Drawing.Size(164, 21);
			this.tbFileForUpload.TabIndex = 19;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(263, 110);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 20;
			this.btnBrowse.Text = "浏览...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// pbUpload
			// 
			this.pbUpload.Location = new System.Drawing.Point(21, 228);
			this.pbUpload.Name = "pbUpload";
			this.pbUpload.Size = new System.Drawing.Size(317, 12);
			this.pbUpload.TabIndex = 18;
			this.pbUpload.Visible = false;
			// 
			// btnUpload
			// 
			this.btnUpload.Location = new System.Drawing.Point(263, 142);
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(75, 23);
			this.btnUpload.TabIndex = 3;
			this.btnUpload.Text = "上传";
			this.btnUpload.UseVisualStyleBackColor = true;
			this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(90, 81);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(162, 21);
			this.tbPassword.TabIndex = 2;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(19, 85);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(35, 12);
			this.lblPassword.TabIndex = 12;
			this.lblPassword.Text = "密码:";
			// 
			// lblUploadProgress
			// 
			this.lblUploadProgress.AutoSize = true;
			this.lblUploadProgress.Location = new System.Drawing.Point(19, 201);
			this.lblUploadProgress.Name = "lblUploadProgress";
			this.lblUploadProgress.Size = new System.Drawing.Size(0, 12);
			this.lblUploadProgress.TabIndex = 12;
			this.lblUploadProgress.Visible = false;
			// 
			// tbUserName
			// 
			this.tbUserName.Location = new System.Drawing.Point(90, 51);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new System.Drawing.Size(162, 21);
			this.tbUserName.TabIndex = 1;
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(19, 55);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(47, 12);
			this.lblUserName.TabIndex = 10;
			this.lblUserName.Text = "用户名:";
			// 
			// tbURL
			// 
			this.tbURL.Location = new System.Drawing.Point(90, 21);
			this.tbURL.Name = "tbURL";
			this.tbURL.Size = new System.Drawing.Size(162, 21);
			this.tbURL.TabIndex = 0;
			this.tbURL.Text = "ftp://";
			// 
			// lblURL
			// 
			this.lblURL.AutoSize = true;
			this.lblURL.Location = new System.Drawing.Point(19, 25);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(29, 12);
			this.lblURL.TabIndex = 11;
			this.lblURL.Text = "URL:";
			// 
			// plCheck
			// 
			this.plCheck.Controls.Add(this.pbCheck);
			this.plCheck.Controls.Add(this.lblCheckProgress);
			this.plCheck.Controls.Add(this.lblWait);
			this.plCheck.Controls.Add(this.lblCheck);
			this.plCheck.Controls.Add(this.lblWelcome2);
			this.plCheck.Location = new System.Drawing.Point(100, -1);
			this.plCheck.Name = "plCheck";
			this.plCheck.Size = new System.Drawing.Size(359, 284);
			this.plCheck.TabIndex = 5;
			this.plCheck.Visible = false;
			// 
			// pbCheck
			// 
			this.pbCheck.Location = new System.Drawing.Point(22, 244);
			this.pbCheck.Name = "pbCheck";
			this.pbCheck.Size = new System.Drawing.Size(317, 12);
			this.pbCheck.TabIndex = 7;
			this.pbCheck.Visible = false;
			// 
			// lblCheckProgress
			// 
			this.lblCheckProgress.AutoSize = true;
			this.lblCheckProgress.Location = new System.Drawing.Point(20, 220);
			this.lblCheckProgress.Name = "lblCheckProgress";
			this.lblCheckProgress.Size = new System.Drawing.Size(29, 12);
			this.lblCheckProgress.TabIndex = 4;
			this.lblCheckProgress.Text = "进度";
			this.lblCheckProgress.Visible = false;
			// 
			// lblWait
			// 
			this.lblWait.AutoSize = true;
			this.lblWait.Location = new System.Drawing.Point(20, 85);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(137, 12);
			this.lblWait.TabIndex = 6;
			this.lblWait.Text = "该过程可能需要几秒钟。";
			// 
			// lblCheck
			// 
			this.lblCheck.AutoSize = true;
			this.lblCheck.Location = new System.Drawing.Point(20, 57);
			this.lblCheck.Name = "lblCheck";
			this.lblCheck.Size = new System.Drawing.Size(233, 12);
			this.lblCheck.TabIndex = 5;
			this.lblCheck.Text = "正在为您检查最新的程序及组件，请稍候。";
			// 
			// lblWelcome2
			// 
			this.lblWelcome2.AutoSize = true;
			this.lblWelcome2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblWelcome2.Location = new System.Drawing.Point(20, 29);
			this.lblWelcome2.Name = "lblWelcome2";
			this.lblWelcome2.Size = new System.Drawing.Size(109, 12);
			this.lblWelcome2.TabIndex = 3;
			this.lblWelcome2.Text = "欢迎使用在线升级";
			// 
			// plWelcome
			// 
			this.plWelcome.Controls.Add(this.lblWelcome1);
			this.plWelcome.Controls.Add(this.lblHelpUpdate);
			this.plWelcome.Controls.Add(this.lblUsingInternet);
			this.plWelcome.Controls.Add(this.lblStartSearchUpdate);
			this.plWelcome.Location = new System.Drawing.Point(100, -1);
			this.plWelcome.Name = "plWelcome";
			this.plWelcome.Size = new System.Drawing.Size(359, 284);
			this.plWelcome.TabIndex = 4;
			// 
			// lblWelcome1
			// 
			this.lblWelcome1.AutoSize = true;
			this.lblWelcome1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblWelcome1.Location = new System.Drawing.Point(10, 10);
			this.lblWelcome1.Name = "lblWelcome1";
			this.lblWelcome1.Size = new System.Drawing.Size(109, 12);
			this.lblWelcome1.TabIndex = 3;
			this.lblWelcome1.Text = "欢迎使用在线升级";
			// 
			// lblHelpUpdate
			// 
			this.lblHelpUpdate.AutoSize = true;
			this.lblHelpUpdate.Location = new System.Drawing.Point(10, 30);
			this.lblHelpUpdate.Name = "lblHelpUpdate";
			this.lblHelpUpdate.Size = new System.Drawing.Size(209, 12);
			this.lblHelpUpdate.TabIndex = 5;
			this.lblHelpUpdate.Text = "本程序可帮您升级中兴力维公司产品。";
			// 
			// lblStartSearchUpdate
			// 
			this.lblStartSearchUpdate.AutoSize = true;
			this.lblStartSearchUpdate.Location = new System.Drawing.Point(10, 235);
			this.lblStartSearchUpdate.Name = "lblStartSearchUpdate";
			this.lblStartSearchUpdate.Size = new System.Drawing.Size(227, 12);
			this.lblStartSearchUpdate.TabIndex = 4;
			this.lblStartSearchUpdate.Text = "点击“下一步”将开始查询可用的更新...";
			// 
			// lblUsingInternet
			// 
			this.lblUsingInternet.AutoSize = true;
			this.lblUsingInternet.Location = new System.Drawing.Point(10, 60);
			this.lblUsingInternet.Name = "lblUsingInternet";
			this.lblUsingInternet.Size = new System.Drawing.Size(209, 12);
			this.lblUsingInternet.TabIndex = 6;
			this.lblUsingInternet.Text = "在线升级操作需使用Internet连接。";
			// 
			// plConfig
			// 
			this.plConfig.Controls.Add(this.gbUpdateFrequency);
			this.plConfig.Location = new System.Drawing.Point(100, -1);
			this.plConfig.Name = "plConfig";
			this.plConfig.Size = new System.Drawing.Size(359, 284);
			this.plConfig.TabIndex = 3;
			this.plConfig.Visible = false;
			// 
			// gbUpdateFrequency
			// 
			this.gbUpdateFrequency.Controls.Add(this.checkBoxEnabled);
			this.gbUpdateFrequency.Controls.Add(this.plUpdateFrequency);
			this.gbUpdateFrequency.Location = new System.Drawing.Point(20, 9);
			this.gbUpdateFrequency.Name = "gbUpdateFrequency";
			this.gbUpdateFrequency.Size = new System.Drawing.Size(319, 91);
			this.gbUpdateFrequency.TabIndex = 2;
			this.gbUpdateFrequency.TabStop = false;
			this.gbUpdateFrequency.Text = "常用配置";
			// 
			// checkBoxEnabled
			// 
			this.checkBoxEnabled.AutoSize = true;
			this.checkBoxEnabled.Location = new System.Drawing.Point(19, 21);
			this.checkBoxEnabled.Name = "checkBoxEnabled";
			this.checkBoxEnabled.Size = new System.Drawing.Size(96, 16);
			this.checkBoxEnabled.TabIndex = 0;
			this.checkBoxEnabled.Text = "启用在线更新";
			this.checkBoxEnabled.UseVisualStyleBackColor = true;
			this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
			// 
			// plUpdateFrequency
			// 
			this.plUpdateFrequency.Controls.Add(this.rbWhenStart);
			this.plUpdateFrequency.Controls.Add(this.rbManual);
			this.plUpdateFrequency.Location = new System.Drawing.Point(19, 35);
			this.plUpdateFrequency.Name = "plUpdateFrequency";
			this.plUpdateFrequency.Size = new System.Drawing.Size(283, 46);
			this.plUpdateFrequency.TabIndex = 1;
			// 
			// rbWhenStart
			// 
			this.rbWhenStart.AutoSize = true;
			this.rbWhenStart.Location = new System.Drawing.Point(18, 29);
			this.rbWhenStart.Name = "rbWhenStart";
			this.rbWhenStart.Size = new System.Drawing.Size(131, 16);
			this.rbWhenStart.TabIndex = 1;
			this.rbWhenStart.TabStop = true;
			this.rbWhenStart.Text = "每次启动客户端更新";
			this.rbWhenStart.UseVisualStyleBackColor = true;
			this.rbWhenStart.CheckedChanged += new System.EventHandler(this.rbWhenStart_CheckedChanged);
			// 
			// rbManual
			// 
			this.rbManual.AutoSize = true;
			this.rbManual.Location = new System.Drawing.Point(18, 7);
			this.rbManual.Name = "rbManual";
			this.rbManual.Size = new System.Drawing.Size(71, 16);
			this.rbManual.TabIndex = 0;
			this.rbManual.TabStop = true;
			this.rbManual.Text = "手动更新";
			this.rbManual.UseVisualStyleBackColor = true;
			this.rbManual.CheckedChanged += new System.EventHandler(this.rbManual_CheckedChanged);
			// 
			// plEnd
			// 
			this.plEnd.Controls.Add(this.lblEndTip);
			this.plEnd.Controls.Add(this.rtbLearnMore);
			this.plEnd.Controls.Add(this.lblThanks);
			this.plEnd.Location = new System.Drawing.Point(100, -1);
			this.plEnd.Name = "plEnd";
			this.plEnd.Size = new System.Drawing.Size(359, 284);
			this.plEnd.TabIndex = 5;
			// 
			// lblEndTip
			// 
			this.lblEndTip.AutoSize = true;
			this.lblEndTip.Location = new System.Drawing.Point(20, 57);
			this.lblEndTip.Name = "lblEndTip";
			this.lblEndTip.Size = new System.Drawing.Size(149, 12);
			this.lblEndTip.TabIndex = 5;
			this.lblEndTip.Text = "目前没有给您的安装更新。";
			// 
			// rtbLearnMore
			// 
			this.rtbLearnMore.BackColor = System.Drawing.SystemColors.Control;
			this.rtbLearnMore.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbLearnMore.Location = new System.Drawing.Point(20, 84);
			this.rtbLearnMore.Name = "rtbLearnMore";
			this.rtbLearnMore.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtbLearnMore.Size = new System.Drawing.Size(302, 47);
			this.rtbLearnMore.TabIndex = 8;
			this.rtbLearnMore.Text = "如果想了解中兴力维产品的最新动态，\n请关注：http://www.vendor.example/";
			this.rtbLearnMore.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbLearnMore_LinkClicked);
			// 
			// lblThanks
			// 
			this.lblThanks.AutoSize = true;
			this.lblThanks.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblThanks.Location = new System.Drawing.Point(20, 29);
			this.lblThanks.Name = "lblThanks";
			this.lblThanks.Size = new System.Drawing.Size(109, 12);
			this.lblThanks.TabIndex = 3;
			this.lblThanks.Text = "感谢使用在线升级";
			// 
			// plTip
			// 
			this.plTip.Controls.Add(this.lblDescription);
			this.plTip.Controls.Add(this.pictureBoxTip);
			this.plTip.Controls.Add(this.lblTip);
			this.plTip.Controls.Add(this.rtbDescription);
			this.plTip.Controls.Add(this.rtbTip);
			this.plTip.Location = new System.Drawing.Point(100, -1);
			this.plTip.Name = "plTip";
			this.plTip.Size = new System.Drawing.Size(359, 284);
			this.plTip.TabIndex = 6;
			this.plTip.Visible = false;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(23, 131);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(65, 12);
			this.lblDescription.TabIndex = 10;
			this.lblDescription.Text = "出错原因：";
			// 
			// pictureBoxTip
			// 
			this.pictureBoxTip.Location = new System.Drawing.Point(23, 19);
			this.pictureBoxTip.Name = "pictureBoxTip";
			this.pictureBoxTip.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxTip.TabIndex = 9;
			this.pictureBoxTip.TabStop = false;
			// 
			// lblTip
			// 
			this.lblTip.AutoSize = true;
			this.lblTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTip.Location = new System.Drawing.Point(61, 30);
			this.lblTip.Name = "lblTip";
			this.lblTip.Size = new System.Drawing.Size(57, 12);
			this.lblTip.TabIndex = 3;
			this.lblTip.Text = "出错提示";
			// 
			// rtbDescription
			// 
			this.rtbDescription.BackColor = System.Drawing.SystemColors.Control;
			this.rtbDescription.Location = new System.Drawing.Point(22, 152);
			this.rtbDescription.Name = "rtbDescription";
			this.rtbDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtbDescription.Size = new System.Drawing.Size(317, 104);
			this.rtbDescription.TabIndex = 8;
			this.rtbDescription.Text = "具体原因描述";
			// 
			// rtbTip
			// 
			this.rtbTip.BackColor = System.Drawing.SystemColors.Control;
			this.rtbTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbTip.Location = new System.Drawing.Point(22, 57);
			this.rtbTip.Name = "rtbTip";
			this.rtbTip.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtbTip.Size = new System.Drawing.Size(317, 34);
			this.rtbTip.TabIndex = 8;
			this.rtbTip.Text = "查询失败，原因如下：";
			// 
			// btnConfig
			// 
			this.btnConfig.Location = new System.Drawing.Point(7, 293);
			this.btnConfig.Name = "btnConfig";
			this.btnConfig.Size = new System.Drawing.Size(75, 23);
			this.btnConfig.TabIndex = 3;
			this.btnConfig.Text = "配置(&C)";
			this.btnConfig.UseVisualStyleBackColor = true;
			this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(230, 293);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "删除(&D)";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(6, 280);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(460, 10);
			this.panel1.TabIndex = 12;
			// 
			// timer
			// 
			this.timer.Interval = 10000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(149, 293);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 3;
			this.btnNew.Text = "新建(&N)";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(311, 293);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "保存(&S)";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// MainForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 321);
			this.Controls.Add(this.plMain);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnConfig);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnNew);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "在线升级";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.plMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpdate)).EndInit();
			this.tcMaintain.ResumeLayout(false);
			this.tpBasic.ResumeLayout(false);
			this.plBasic.ResumeLayout(false);
			this.plBasic.PerformLayout();
			this.tpUpload.ResumeLayout(false);
			this.tpUpload.PerformLayout();
			this.plCheck.ResumeLayout(false);
			this.plCheck.PerformLayout();
			this.plWelcome.ResumeLayout(false);
			this.plWelcome.PerformLayout();
			this.plConfig.ResumeLayout(false);
			this.gbUpdateFrequency.ResumeLayout(false);
			this.gbUpdateFrequency.PerformLayout();
			this.plUpdateFrequency.ResumeLayout(false);
			this.plUpdateFrequency.PerformLayout();
			this.plEnd.ResumeLayout(false);
			this.plEnd.PerformLayout();
			this.plTip.ResumeLayout(false);
			this.plTip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTip)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel plMain;
		private System.Windows.Forms.PictureBox pictureBoxUpdate;
		private System.Windows.Forms.Panel plConfig;
		private System.Windows.Forms.Button btnConfig;
		private System.Windows.Forms.GroupBox gbUpdateFrequency;
		private System.Windows.Forms.CheckBox checkBoxEnabled;
		private System.Windows.Forms.Panel plUpdateFrequency;
		private System.Windows.Forms.RadioButton rbWhenStart;
		private System.Windows.Forms.RadioButton rbManual;
		private System.Windows.Forms.Panel plWelcome;
		private System.Windows.Forms.Label lblStartSearchUpdate;
		private System.Windows.Forms.Label lblUsingInternet;
		private System.Windows.Forms.Label lblHelpUpdate;
		private System.Windows.Forms.Label lblWelcome1;
		private System.Windows.Forms.Panel plCheck;
		private System.Windows.Forms.Label lblCheckProgress;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Label lblCheck;
		private System.Windows.Forms.Label lblWelcome2;
		private System.Windows.Forms.ProgressBar pbCheck;
		private System.Windows.Forms.Panel plTip;
		private System.Windows.Forms.RichTextBox rtbTip;
		private System.Windows.Forms.Label lblTip;
		private System.Windows.Forms.RichTextBox rtbDescription;
		private System.Windows.Forms.PictureBox pictureBoxTip;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Panel plEnd;
		private System.Windows.Forms.Label lblEndTip;
		private System.Windows.Forms.Label lblThanks;
		private System.Windows.Forms.RichTextBox rtbLearnMore;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.TabControl tcMaintain;
		private System.Windows.Forms.TabPage tpBasic;
		private System.Windows.Forms.Panel plBasic;
		private System.Windows.Forms.TextBox tbSize;
		private System.Windows.Forms.TextBox tbVersion;
		private System.Windows.Forms.ComboBox cbClientType;
		private System.Windows.Forms.Label lblClientType;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblForceUpdateType;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.ComboBox cbForceUpdateType;
		private System.Windows.Forms.Label lblVersionList;
		private System.Windows.Forms.Label lblUpdateDescription;
		private System.Windows.Forms.Label lblDownloadLink;
		private System.Windows.Forms.TextBox tbUpdateDescription;
		private System.Windows.Forms.TextBox tbDownloadLink;
		private System.Windows.Forms.ListView lvVersionList;
		private System.Windows.Forms.TabPage tpUpload;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Label lblUploadProgress;
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox tbURL;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.Button btnUpload;
		private System.Windows.Forms.ProgressBar pbUpload;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label lblFileForUpload;
		private System.Windows.Forms.TextBox tbFileForUpload;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.RichTextBox rtbUpdateDescription;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnSave;
	}
}
