namespace MBOXConverterWizard
{
	partial class MainWindow
	{
		private System.ComponentModel.IContainer c6a25dd2380bd0f6016975d5788bed644 = null;
		private System.Windows.Forms.TreeView folderTree;
		private System.Windows.Forms.CheckBox cb5a6b1f3686d03c01b7035c6d3fadfc9;
		private System.Windows.Forms.Button findButton;
		private System.Windows.Forms.ListBox fileList;

		public MainWindow()
		{
			InitializeComponent();
			foreach (string drive in System.IO.Directory.GetLogicalDrives())
			{
				string name = drive.TrimEnd(System.IO.Path.DirectorySeparatorChar);
				AddFolders(this.folderTree.Nodes.Add(name, name), drive);
			}
		}

		private void InitializeComponent()
		{
			this.folderTree = new System.Windows.Forms.TreeView();
			this.cb5a6b1f3686d03c01b7035c6d3fadfc9 = new System.Windows.Forms.CheckBox();
			this.findButton = new System.Windows.Forms.Button();
			this.fileList = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// folderTree
			// 
			this.folderTree.CheckBoxes = true;
			this.folderTree.Location = new System.Drawing.Point(12, 12);
			this.folderTree.Name = "folderTree";
			this.folderTree.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
			this.folderTree.Size = new System.Drawing.Size(280, 380);
			this.folderTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.folderTree_BeforeExpand);
			// 
			// cb5a6b1f3686d03c01b7035c6d3fadfc9
			// 
			this.cb5a6b1f3686d03c01b7035c6d3fadfc9.Location = new System.Drawing.Point(304, 12);
			this.cb5a6b1f3686d03c01b7035c6d3fadfc9.Name = "cb5a6b1f3686d03c01b7035c6d3fadfc9";
			this.cb5a6b1f3686d03c01b7035c6d3fadfc9.Size = new System.Drawing.Size(200, 24);
			this.cb5a6b1f3686d03c01b7035c6d3fadfc9.Text = "Find any MBOX file";
			// 
			// findButton
			// 
			this.findButton.Location = new System.Drawing.Point(510, 12);
			this.findButton.Name = "findButton";
			this.findButton.Size = new System.Drawing.Size(78, 24);
			this.findButton.Text = "Find";
			this.findButton.Click += new System.EventHandler(this.findButton_Click);
			// 
			// fileList
			// 
			this.fileList.Location = new System.Drawing.Point(304, 44);
			this.fileList.Name = "fileList";
			this.fileList.Size = new System.Drawing.Size(284, 348);
			// 
			// MainWindow
			// 
			this.ClientSize = new System.Drawing.Size(600, 404);
			this.Controls.Add(this.folderTree);
			this.Controls.Add(this.cb5a6b1f3686d03c01b7035c6d3fadfc9);
			this.Controls.Add(this.findButton);
			this.Controls.Add(this.fileList);
			this.Name = "MainWindow";
			this.Text = "MBOX Converter Wizard";
			this.ResumeLayout(false);
		}
	}
}
