using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using Dalvalor.EditorBase;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl,ICloneable
	{
		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LorlaTra));
			this.LeftPanel = new System.Windows.Forms.Panel();
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.CompletionButton = new System.Windows.Forms.Button();
			this.completionPanel = new System.Windows.Forms.Panel();
			this.CompletionListBox = new MyListBox();
			this.suggestionPanel = new System.Windows.Forms.Panel();
			this.SuggestListBox = new MyListBox();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.GutterEditor = new Dalvalor.EditorBase.EditorBase();
			this.MainEditor = new Dalvalor.EditorBase.EditorBase();
			this.EditorContextMenu = new System.Windows.Forms.ContextMenu();
			this.CutMenuItem = new System.Windows.Forms.MenuItem();
			this.CopyMenuItem = new System.Windows.Forms.MenuItem();
			this.PasteMenuItem = new System.Windows.Forms.MenuItem();
			this.LeftEditor = new Dalvalor.EditorBase.EditorBase();
			this.EditorHostPanel = new System.Windows.Forms.Panel();
			this.horizontalScrollBar = new System.Windows.Forms.HScrollBar();
			this.RightPanel = new System.Windows.Forms.Panel();
			this.verticalScrollBar = new System.Windows.Forms.VScrollBar();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.RefreshTimer = new System.Windows.Forms.Timer(this.Components);
			this.BookmarkImages = new System.Windows.Forms.ImageList(this.Components);
			this.HideTimer = new System.Windows.Forms.Timer(this.Components);
			this.ActivationTimer = new System.Windows.Forms.Timer(this.Components);
			this.LeftPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.completionPanel.SuspendLayout();
			this.suggestionPanel.SuspendLayout();
			this.LeftEditor.SuspendLayout();
			this.RightPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LeftPanel
			// 
			this.LeftPanel.AccessibleDescription = resources.GetString("panelBorder.AccessibleDescription");
			this.LeftPanel.AccessibleName = resources.GetString("panelBorder.AccessibleName");
			this.LeftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelBorder.Anchor")));
			this.LeftPanel.AutoScroll = ((bool)(resources.GetObject("panelBorder.AutoScroll")));
			this.LeftPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelBorder.AutoScrollMargin")));
			this.LeftPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelBorder.AutoScrollMinSize")));
			this.LeftPanel.BackColor = System.Drawing.SystemColors.GrayText;
			this.LeftPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBorder.BackgroundImage")));
			this.LeftPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LeftPanel.Controls.Add(this.BottomPanel);
			this.LeftPanel.Controls.Add(this.LeftEditor);
			this.LeftPanel.Controls.Add(this.horizontalScrollBar);
			this.LeftPanel.Controls.Add(this.RightPanel);
			this.LeftPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelBorder.Dock")));
			this.LeftPanel.Enabled = ((bool)(resources.GetObject("panelBorder.Enabled")));
			this.LeftPanel.Font = ((System.Drawing.Font)(resources.GetObject("panelBorder.Font")));
			this.LeftPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelBorder.ImeMode")));
			this.LeftPanel.Location = ((System.Drawing.Point)(resources.GetObject("panelBorder.Location")));
			this.LeftPanel.Name = "panelBorder";
			this.LeftPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelBorder.RightToLeft")));
			this.LeftPanel.Size = ((System.Drawing.Size)(resources.GetObject("panelBorder.Size")));
			this.LeftPanel.TabIndex = ((int)(resources.GetObject("panelBorder.TabIndex")));
			this.LeftPanel.Text = resources.GetString("panelBorder.Text");
			this.LeftPanel.Visible = ((bool)(resources.GetObject("panelBorder.Visible")));
			// 
			// BottomPanel
			// 
			this.BottomPanel.AccessibleDescription = resources.GetString("editorBack.AccessibleDescription");
			this.BottomPanel.AccessibleName = resources.GetString("editorBack.AccessibleName");
			this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("editorBack.Anchor")));
			this.BottomPanel.AutoScroll = ((bool)(resources.GetObject("editorBack.AutoScroll")));
			this.BottomPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("editorBack.AutoScrollMargin")));
			this.BottomPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("editorBack.AutoScrollMinSize")));
			this.BottomPanel.BackColor = System.Drawing.SystemColors.Desktop;
			this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("editorBack.BackgroundImage")));
			this.BottomPanel.Controls.Add(this.CompletionButton);
			this.BottomPanel.Controls.Add(this.completionPanel);
			this.BottomPanel.Controls.Add(this.suggestionPanel);
			this.BottomPanel.Controls.Add(this.StatusLabel);
			this.BottomPanel.Controls.Add(this.GutterEditor);
			this.BottomPanel.Controls.Add(this.MainEditor);
			this.BottomPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("editorBack.Dock")));
			this.BottomPanel.Enabled = ((bool)(resources.GetObject("editorBack.Enabled")));
			this.BottomPanel.Font = ((System.Drawing.Font)(resources.GetObject("editorBack.Font")));
			this.BottomPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("editorBack.ImeMode")));
			this.BottomPanel.Location = ((System.Drawing.Point)(resources.GetObject("editorBack.Location")));
			this.BottomPanel.Name = "editorBack";
			this.BottomPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("editorBack.RightToLeft")));
			this.BottomPanel.Size = ((System.Drawing.Size)(resources.GetObject("editorBack.Size")));
			this.BottomPanel.TabIndex = ((int)(resources.GetObject("editorBack.TabIndex")));
			this.BottomPanel.Text = resources.GetString("editorBack.Text");
			this.BottomPanel.Visible = ((bool)(resources.GetObject("editorBack.Visible")));
			this.BottomPanel.Click += new System.EventHandler(this.HandleStateChanged);
			this.BottomPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleEditorPaint);
			this.BottomPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleMouseUp);
			this.BottomPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleMouseDown);
			// 
			// CompletionButton
			// 
			this.CompletionButton.AccessibleDescription = resources.GetString("button1.AccessibleDescription");
			this.CompletionButton.AccessibleName = resources.GetString("button1.AccessibleName");
			this.CompletionButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button1.Anchor")));
			this.CompletionButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.CompletionButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button1.Dock")));
			this.CompletionButton.Enabled = ((bool)(resources.GetObject("button1.Enabled")));
			this.CompletionButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button1.FlatStyle")));
			this.CompletionButton.Font = ((System.Drawing.Font)(resources.GetObject("button1.Font")));
			this.CompletionButton.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.CompletionButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.ImageAlign")));
			this.CompletionButton.ImageIndex = ((int)(resources.GetObject("button1.ImageIndex")));
			this.CompletionButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button1.ImeMode")));
			this.CompletionButton.Location = ((System.Drawing.Point)(resources.GetObject("button1.Location")));
			this.CompletionButton.Name = "button1";
			this.CompletionButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button1.RightToLeft")));
			this.CompletionButton.Size = ((System.Drawing.Size)(resources.GetObject("button1.Size")));
			this.CompletionButton.TabIndex = ((int)(resources.GetObject("button1.TabIndex")));
			this.CompletionButton.TabStop = false;
			this.CompletionButton.Text = resources.GetString("button1.Text");
			this.CompletionButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.TextAlign")));
			this.CompletionButton.Visible = ((bool)(resources.GetObject("button1.Visible")));
			// 
			// completionPanel
			// 
			this.completionPanel.AccessibleDescription = resources.GetString("panel4.AccessibleDescription");
			this.completionPanel.AccessibleName = resources.GetString("panel4.AccessibleName");
			this.completionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel4.Anchor")));
			this.completionPanel.AutoScroll = ((bool)(resources.GetObject("panel4.AutoScroll")));
			this.completionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel4.AutoScrollMargin")));
			this.completionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel4.AutoScrollMinSize")));
			this.completionPanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.completionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
			this.completionPanel.Controls.Add(this.CompletionListBox);
			this.completionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel4.Dock")));
			this.completionPanel.DockPadding.Bottom = 12;
			this.completionPanel.DockPadding.Left = 1;
			this.completionPanel.DockPadding.Right = 1;
			this.completionPanel.DockPadding.Top = 1;
			this.completionPanel.Enabled = ((bool)(resources.GetObject("panel4.Enabled")));
			this.completionPanel.Font = ((System.Drawing.Font)(resources.GetObject("panel4.Font")));
			this.completionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel4.ImeMode")));
			this.completionPanel.Location = ((System.Drawing.Point)(resources.GetObject("panel4.Location")));
			this.completionPanel.Name = "panel4";
			this.completionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel4.RightToLeft")));
			this.completionPanel.Size = ((System.Drawing.Size)(resources.GetObject("panel4.Size")));
			this.completionPanel.TabIndex = ((int)(resources.GetObject("panel4.TabIndex")));
			this.completionPanel.Text = resources.GetString("panel4.Text");
			this.completionPanel.Visible = ((bool)(resources.GetObject("panel4.Visible")));
			this.completionPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeListOnMouseMove);
			this.completionPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintListSizeGrip);
			this.completionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseDown);
			this.completionPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndListResize);
			// 
			// CompletionListBox
			// 
			this.CompletionListBox.AccessibleDescription = resources.GetString("myListBox1.AccessibleDescription");
			this.CompletionListBox.AccessibleName = resources.GetString("myListBox1.AccessibleName");
			this.CompletionListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("myListBox1.Anchor")));
			this.CompletionListBox.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CompletionListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("myListBox1.BackgroundImage")));
			this.CompletionListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CompletionListBox.ColumnWidth = ((int)(resources.GetObject("myListBox1.ColumnWidth")));
			this.CompletionListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("myListBox1.Dock")));
			this.CompletionListBox.Enabled = ((bool)(resources.GetObject("myListBox1.Enabled")));
			this.CompletionListBox.Font = ((System.Drawing.Font)(resources.GetObject("myListBox1.Font")));
			this.CompletionListBox.ForeColor = System.Drawing.Color.LavenderBlush;
			this.CompletionListBox.HorizontalExtent = ((int)(resources.GetObject("myListBox1.HorizontalExtent")));
			this.CompletionListBox.HorizontalScrollbar = ((bool)(resources.GetObject("myListBox1.HorizontalScrollbar")));
			this.CompletionListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("myListBox1.ImeMode")));
			this.CompletionListBox.IntegralHeight = ((bool)(resources.GetObject("myListBox1.IntegralHeight")));
			this.CompletionListBox.ItemHeight = ((int)(resources.GetObject("myListBox1.ItemHeight")));
			this.CompletionListBox.Items.AddRange(new object[] {
															resources.GetString("myListBox1.Items"),
															resources.GetString("myListBox1.Items1"),
															resources.GetString("myListBox1.Items2"),
															resources.GetString("myListBox1.Items3"),
															resources.GetString("myListBox1.Items4")});
			this.CompletionListBox.Location = ((System.Drawing.Point)(resources.GetObject("myListBox1.Location")));
			this.CompletionListBox.Name = "myListBox1";
			this.CompletionListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("myListBox1.RightToLeft")));
			this.CompletionListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("myListBox1.ScrollAlwaysVisible")));
			this.CompletionListBox.Size = ((System.Drawing.Size)(resources.GetObject("myListBox1.Size")));
			this.CompletionListBox.TabIndex = ((int)(resources.GetObject("myListBox1.TabIndex")));
			this.CompletionListBox.TabStop = false;
			this.CompletionListBox.UseTabStops = false;
			this.CompletionListBox.Visible = ((bool)(resources.GetObject("myListBox1.Visible")));
			this.CompletionListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListKeyDown);
			this.CompletionListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterListOnKeyPress);
			this.CompletionListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResetListCursor);
			this.CompletionListBox.DoubleClick += new System.EventHandler(this.CommitListSelection);
			// 
			// suggestionPanel
			// 
			this.suggestionPanel.AccessibleDescription = resources.GetString("panel3.AccessibleDescription");
			this.suggestionPanel.AccessibleName = resources.GetString("panel3.AccessibleName");
			this.suggestionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel3.Anchor")));
			this.suggestionPanel.AutoScroll = ((bool)(resources.GetObject("panel3.AutoScroll")));
			this.suggestionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel3.AutoScrollMargin")));
			this.suggestionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel3.AutoScrollMinSize")));
			this.suggestionPanel.BackColor = System.Drawing.Color.Azure;
			this.suggestionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
			this.suggestionPanel.Controls.Add(this.SuggestListBox);
			this.suggestionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel3.Dock")));
			this.suggestionPanel.DockPadding.Bottom = 12;
			this.suggestionPanel.DockPadding.Left = 1;
			this.suggestionPanel.DockPadding.Right = 1;
			this.suggestionPanel.DockPadding.Top = 1;
			this.suggestionPanel.Enabled = ((bool)(resources.GetObject("panel3.Enabled")));
			this.suggestionPanel.Font = ((System.Drawing.Font)(resources.GetObject("panel3.Font")));
			this.suggestionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel3.ImeMode")));
			this.suggestionPanel.Location = ((System.Drawing.Point)(resources.GetObject("panel3.Location")));
			this.suggestionPanel.Name = "panel3";
			this.suggestionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel3.RightToLeft")));
			this.suggestionPanel.Size = ((System.Drawing.Size)(resources.GetObject("panel3.Size")));
			this.suggestionPanel.TabIndex = ((int)(resources.GetObject("panel3.TabIndex")));
			this.suggestionPanel.Text = resources.GetString("panel3.Text");
			this.suggestionPanel.Visible = ((bool)(resources.GetObject("panel3.Visible")));
			this.suggestionPanel.MouseHover += new System.EventHandler(this.OnNoOp);
			this.suggestionPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintPopupSizeGrip);
			this.suggestionPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndPopupResize);
			this.suggestionPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizePopupOnMouseMove);
			this.suggestionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
			// 
			// SuggestListBox
			// 
			this.SuggestListBox.AccessibleDescription = resources.GetString("listBox1.AccessibleDescription");
			this.SuggestListBox.AccessibleName = resources.GetString("listBox1.AccessibleName");
			this.SuggestListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBox1.Anchor")));
			this.SuggestListBox.BackColor = System.Drawing.Color.Azure;
			this.SuggestListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBox1.BackgroundImage")));
			this.SuggestListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.SuggestListBox.ColumnWidth = ((int)(resources.GetObject("listBox1.ColumnWidth")));
			this.SuggestListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBox1.Dock")));
			this.SuggestListBox.Enabled = ((bool)(resources.GetObject("listBox1.Enabled")));
			this.SuggestListBox.Font = ((System.Drawing.Font)(resources.GetObject("listBox1.Font")));
			this.SuggestListBox.HorizontalExtent = ((int)(resources.GetObject("listBox1.HorizontalExtent")));
			this.SuggestListBox.HorizontalScrollbar = ((bool)(resources.GetObject("listBox1.HorizontalScrollbar")));
			this.SuggestListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBox1.ImeMode")));
			this.SuggestListBox.IntegralHeight = ((bool)(resources.GetObject("listBox1.IntegralHeight")));
			this.SuggestListBox.ItemHeight = ((int)(resources.GetObject("listBox1.ItemHeight")));
			this.SuggestListBox.Items.AddRange(new object[] {
														  resources.GetString("listBox1.Items"),
														  resources.GetString("listBox1.Items1"),
														  resources.GetString("listBox1.Items2"),
														  resources.GetString("listBox1.Items3"),
														  resources.GetString("listBox1.Items4")});
			this.SuggestListBox.Location = ((System.Drawing.Point)(resources.GetObject("listBox1.Location")));
			this.SuggestListBox.Name = "listBox1";
			this.SuggestListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBox1.RightToLeft")));
			this.SuggestListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("listBox1.ScrollAlwaysVisible")));
			this.SuggestListBox.Size = ((System.Drawing.Size)(resources.GetObject("listBox1.Size")));
			this.SuggestListBox.TabIndex = ((int)(resources.GetObject("listBox1.TabIndex")));
			this.SuggestListBox.TabStop = false;
			this.SuggestListBox.UseTabStops = false;
			this.SuggestListBox.Visible = ((bool)(resources.GetObject("listBox1.Visible")));
			this.SuggestListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDownNoOp);
			this.SuggestListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDown);
			this.SuggestListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResetPopupCursor);
			this.SuggestListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnEditorKeyPress);
			this.SuggestListBox.DoubleClick += new System.EventHandler(this.InsertSelectedTemplate);
			// 
			// StatusLabel
			// 
			this.StatusLabel.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.StatusLabel.AccessibleName = resources.GetString("label1.AccessibleName");
			this.StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.StatusLabel.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.StatusLabel.BackColor = System.Drawing.Color.SlateBlue;
			this.StatusLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.StatusLabel.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.StatusLabel.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.StatusLabel.ForeColor = System.Drawing.Color.Yellow;
			this.StatusLabel.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.StatusLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.StatusLabel.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.StatusLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.StatusLabel.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.StatusLabel.Name = "label1";
			this.StatusLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.StatusLabel.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.StatusLabel.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.StatusLabel.Text = resources.GetString("label1.Text");
			this.StatusLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.StatusLabel.Visible = ((bool)(resources.GetObject("label1.Visible")));
			this.StatusLabel.Click += new System.EventHandler(this.HandleEditorIdle);
			// 
			// GutterEditor
			// 
			this.GutterEditor.AccessibleDescription = resources.GetString("editorLeftbar.AccessibleDescription");
			this.GutterEditor.AccessibleName = resources.GetString("editorLeftbar.AccessibleName");
			this.GutterEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("editorLeftbar.Anchor")));
			this.GutterEditor.AutoScroll = ((bool)(resources.GetObject("editorLeftbar.AutoScroll")));
			this.GutterEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("editorLeftbar.AutoScrollMargin")));
			this.GutterEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("editorLeftbar.AutoScrollMinSize")));
			this.GutterEditor.BackColor = System.Drawing.Color.Linen;
			this.GutterEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("editorLeftbar.BackgroundImage")));
			this.GutterEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("editorLeftbar.Dock")));
			this.GutterEditor.Enabled = ((bool)(resources.GetObject("editorLeftbar.Enabled")));
			this.GutterEditor.Font = ((System.Drawing.Font)(resources.GetObject("editorLeftbar.Font")));
			this.GutterEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("editorLeftbar.ImeMode")));
			this.GutterEditor.Location = ((System.Drawing.Point)(resources.GetObject("editorLeftbar.Location")));
			this.GutterEditor.Name = "editorLeftbar";
			this.GutterEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("editorLeftbar.RightToLeft")));
			this.GutterEditor.Size = ((System.Drawing.Size)(resources.GetObject("editorLeftbar.Size")));
			this.GutterEditor.TabIndex = ((int)(resources.GetObject("editorLeftbar.TabIndex")));
			this.GutterEditor.TabStop = false;
			this.GutterEditor.Visible = ((bool)(resources.GetObject("editorLeftbar.Visible")));
			this.GutterEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
			this.GutterEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown3);
			this.GutterEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGutterPaint);
			this.GutterEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleMouseSelectEnd);
			this.GutterEditor.Click += new System.EventHandler(this.HandleEditorPlaceholderB);
			this.GutterEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelectByMouse);
			this.GutterEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleMouseSelectStart);
			this.GutterEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			// 
			// MainEditor
			// 
			this.MainEditor.AccessibleDescription = resources.GetString("editor.AccessibleDescription");
			this.MainEditor.AccessibleName = resources.GetString("editor.AccessibleName");
			this.MainEditor.AllowDrop = true;
			this.MainEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("editor.Anchor")));
			this.MainEditor.AutoScroll = ((bool)(resources.GetObject("editor.AutoScroll")));
			this.MainEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("editor.AutoScrollMargin")));
			this.MainEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("editor.AutoScrollMinSize")));
			this.MainEditor.BackColor = System.Drawing.SystemColors.Window;
			this.MainEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("editor.BackgroundImage")));
			this.MainEditor.ContextMenu = this.EditorContextMenu;
			this.MainEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.MainEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("editor.Dock")));
			this.MainEditor.Enabled = ((bool)(resources.GetObject("editor.Enabled")));
			this.MainEditor.Font = ((System.Drawing.Font)(resources.GetObject("editor.Font")));
			this.MainEditor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MainEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("editor.ImeMode")));
			this.MainEditor.Location = ((System.Drawing.Point)(resources.GetObject("editor.Location")));
			this.MainEditor.Name = "editor";
			this.MainEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("editor.RightToLeft")));
			this.MainEditor.Size = ((System.Drawing.Size)(resources.GetObject("editor.Size")));
			this.MainEditor.TabIndex = ((int)(resources.GetObject("editor.TabIndex")));
			this.MainEditor.Visible = ((bool)(resources.GetObject("editor.Visible")));
			this.MainEditor.DoubleClick += new System.EventHandler(this.SelectWordAtCaret);
			this.MainEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
			this.MainEditor.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragEnter);
			this.MainEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown3);
			this.MainEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintContent);
			this.MainEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.editor_MouseMove);
			this.MainEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.editor_MouseUp);
			this.MainEditor.Click += new System.EventHandler(this.OnEmptyEvent);
			this.MainEditor.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleFileDrop);
			this.MainEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleMouseDownCaret);
			this.MainEditor.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
			this.MainEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			// 
			// EditorContextMenu
			// 
			this.EditorContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.CutMenuItem,
																						 this.CopyMenuItem,
																						 this.PasteMenuItem});
			this.EditorContextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu1.RightToLeft")));
			// 
			// CutMenuItem
			// 
			this.CutMenuItem.Enabled = ((bool)(resources.GetObject("menuItemCut.Enabled")));
			this.CutMenuItem.Index = 0;
			this.CutMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCut.Shortcut")));
			this.CutMenuItem.ShowShortcut = ((bool)(resources.GetObject("menuItemCut.ShowShortcut")));
			this.CutMenuItem.Text = resources.GetString("menuItemCut.Text");
			this.CutMenuItem.Visible = ((bool)(resources.GetObject("menuItemCut.Visible")));
			this.CutMenuItem.Click += new System.EventHandler(this.OnCutClick);
			// 
			// CopyMenuItem
			// 
			this.CopyMenuItem.Enabled = ((bool)(resources.GetObject("menuItemCopy.Enabled")));
			this.CopyMenuItem.Index = 1;
			this.CopyMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCopy.Shortcut")));
			this.CopyMenuItem.ShowShortcut = ((bool)(resources.GetObject("menuItemCopy.ShowShortcut")));
			this.CopyMenuItem.Text = resources.GetString("menuItemCopy.Text");
			this.CopyMenuItem.Visible = ((bool)(resources.GetObject("menuItemCopy.Visible")));
			this.CopyMenuItem.Click += new System.EventHandler(this.OnCopyClick);
			// 
			// PasteMenuItem
			// 
			this.PasteMenuItem.Enabled = ((bool)(resources.GetObject("menuItemPaste.Enabled")));
			this.PasteMenuItem.Index = 2;
			this.PasteMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemPaste.Shortcut")));
			this.PasteMenuItem.ShowShortcut = ((bool)(resources.GetObject("menuItemPaste.ShowShortcut")));
			this.PasteMenuItem.Text = resources.GetString("menuItemPaste.Text");
			this.PasteMenuItem.Visible = ((bool)(resources.GetObject("menuItemPaste.Visible")));
			this.PasteMenuItem.Click += new System.EventHandler(this.OnPasteClick);
			// 
			// LeftEditor
			// 
			this.LeftEditor.AccessibleDescription = resources.GetString("editorRuler.AccessibleDescription");
			this.LeftEditor.AccessibleName = resources.GetString("editorRuler.AccessibleName");
			this.LeftEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("editorRuler.Anchor")));
			this.LeftEditor.AutoScroll = ((bool)(resources.GetObject("editorRuler.AutoScroll")));
			this.LeftEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("editorRuler.AutoScrollMargin")));
			this.LeftEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("editorRuler.AutoScrollMinSize")));
			this.LeftEditor.BackColor = System.Drawing.SystemColors.Control;
			this.LeftEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("editorRuler.BackgroundImage")));
			this.LeftEditor.Controls.Add(this.EditorHostPanel);
			this.LeftEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("editorRuler.Dock")));
			this.LeftEditor.DockPadding.Bottom = 1;
			this.LeftEditor.Enabled = ((bool)(resources.GetObject("editorRuler.Enabled")));
			this.LeftEditor.Font = ((System.Drawing.Font)(resources.GetObject("editorRuler.Font")));
			this.LeftEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("editorRuler.ImeMode")));
			this.LeftEditor.Location = ((System.Drawing.Point)(resources.GetObject("editorRuler.Location")));
			this.LeftEditor.Name = "editorRuler";
			this.LeftEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("editorRuler.RightToLeft")));
			this.LeftEditor.Size = ((System.Drawing.Size)(resources.GetObject("editorRuler.Size")));
			this.LeftEditor.TabIndex = ((int)(resources.GetObject("editorRuler.TabIndex")));
			this.LeftEditor.Visible = ((bool)(resources.GetObject("editorRuler.Visible")));
			this.LeftEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawRuler);
			// 
			// EditorHostPanel
			// 
			this.EditorHostPanel.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
			this.EditorHostPanel.AccessibleName = resources.GetString("panel2.AccessibleName");
			this.EditorHostPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
			this.EditorHostPanel.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
			this.EditorHostPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
			this.EditorHostPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
			this.EditorHostPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.EditorHostPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
			this.EditorHostPanel.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
			this.EditorHostPanel.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
			this.EditorHostPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
			this.EditorHostPanel.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
			this.EditorHostPanel.Name = "panel2";
			this.EditorHostPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
			this.EditorHostPanel.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
			this.EditorHostPanel.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
			this.EditorHostPanel.Text = resources.GetString("panel2.Text");
			this.EditorHostPanel.Visible = ((bool)(resources.GetObject("panel2.Visible")));
			this.EditorHostPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnEmptyPaint);
			// 
			// horizontalScrollBar
			// 
			this.horizontalScrollBar.AccessibleDescription = resources.GetString("hScrollBar.AccessibleDescription");
			this.horizontalScrollBar.AccessibleName = resources.GetString("hScrollBar.AccessibleName");
			this.horizontalScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("hScrollBar.Anchor")));
			this.horizontalScrollBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hScrollBar.BackgroundImage")));
			this.horizontalScrollBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("hScrollBar.Dock")));
			this.horizontalScrollBar.Enabled = ((bool)(resources.GetObject("hScrollBar.Enabled")));
			this.horizontalScrollBar.Font = ((System.Drawing.Font)(resources.GetObject("hScrollBar.Font")));
			this.horizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("hScrollBar.ImeMode")));
			this.horizontalScrollBar.Location = ((System.Drawing.Point)(resources.GetObject("hScrollBar.Location")));
			this.horizontalScrollBar.Name = "hScrollBar";
			this.horizontalScrollBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("hScrollBar.RightToLeft")));
			this.horizontalScrollBar.Size = ((System.Drawing.Size)(resources.GetObject("hScrollBar.Size")));
			this.horizontalScrollBar.TabIndex = ((int)(resources.GetObject("hScrollBar.TabIndex")));
			this.horizontalScrollBar.Visible = ((bool)(resources.GetObject("hScrollBar.Visible")));
			this.horizontalScrollBar.ValueChanged += new System.EventHandler(this.SyncEditorPosition);
			this.horizontalScrollBar.MouseEnter += new System.EventHandler(this.OnEmptyChanged);
			this.horizontalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleScroll);
			// 
			// RightPanel
			// 
			this.RightPanel.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.RightPanel.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.RightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.RightPanel.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.RightPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.RightPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.RightPanel.BackColor = System.Drawing.SystemColors.Control;
			this.RightPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.RightPanel.Controls.Add(this.verticalScrollBar);
			this.RightPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.RightPanel.DockPadding.Bottom = 16;
			this.RightPanel.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.RightPanel.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.RightPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.RightPanel.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.RightPanel.Name = "panel1";
			this.RightPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.RightPanel.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.RightPanel.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.RightPanel.Text = resources.GetString("panel1.Text");
			this.RightPanel.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			this.RightPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintSizeGrip);
			// 
			// verticalScrollBar
			// 
			this.verticalScrollBar.AccessibleDescription = resources.GetString("vScrollBar.AccessibleDescription");
			this.verticalScrollBar.AccessibleName = resources.GetString("vScrollBar.AccessibleName");
			this.verticalScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vScrollBar.Anchor")));
			this.verticalScrollBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vScrollBar.BackgroundImage")));
			this.verticalScrollBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vScrollBar.Dock")));
			this.verticalScrollBar.Enabled = ((bool)(resources.GetObject("vScrollBar.Enabled")));
			this.verticalScrollBar.Font = ((System.Drawing.Font)(resources.GetObject("vScrollBar.Font")));
			this.verticalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vScrollBar.ImeMode")));
			this.verticalScrollBar.Location = ((System.Drawing.Point)(resources.GetObject("vScrollBar.Location")));
			this.verticalScrollBar.Name = "vScrollBar";
			this.verticalScrollBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vScrollBar.RightToLeft")));
			this.verticalScrollBar.Size = ((System.Drawing.Size)(resources.GetObject("vScrollBar.Size")));
			this.verticalScrollBar.TabIndex = ((int)(resources.GetObject("vScrollBar.TabIndex")));
			this.verticalScrollBar.Visible = ((bool)(resources.GetObject("vScrollBar.Visible")));
			this.verticalScrollBar.Resize += new System.EventHandler(this.HandleEditorLayout);
			this.verticalScrollBar.ValueChanged += new System.EventHandler(this.OnScrollTick);
			this.verticalScrollBar.MouseEnter += new System.EventHandler(this.OnEmptyClick);
			this.verticalScrollBar.Enter += new System.EventHandler(this.OnEmptyTick);
			this.verticalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnVerticalScroll);
			this.verticalScrollBar.SizeChanged += new System.EventHandler(this.HandleEditorPlaceholder);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = resources.GetString("saveFileDialog1.Filter");
			this.saveFileDialog.Title = resources.GetString("saveFileDialog1.Title");
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = resources.GetString("openFileDialog1.Filter");
			this.openFileDialog.Title = resources.GetString("openFileDialog1.Title");
			// 
			// RefreshTimer
			// 
			this.RefreshTimer.Interval = 1000;
			this.RefreshTimer.Tick += new System.EventHandler(this.CheckFileChanged);
			// 
			// BookmarkImages
			// 
			this.BookmarkImages.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.BookmarkImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.BookmarkImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// HideTimer
			// 
			this.HideTimer.Interval = 500;
			this.HideTimer.Tick += new System.EventHandler(this.OnAutoCompleteTimerTick);
			// 
			// ActivationTimer
			// 
			this.ActivationTimer.Interval = 1;
			this.ActivationTimer.Tick += new System.EventHandler(this.FocusEditorAfterDelay);
			// 
			// LorlaTra
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AllowDrop = true;
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.LeftPanel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LorlaTra";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Resize += new System.EventHandler(this.LayoutEditor);
			this.Load += new System.EventHandler(this.OnEditorLoad);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragEnter);
			this.Enter += new System.EventHandler(this.FocusMainEditor);
			this.FontChanged += new System.EventHandler(this.LorlaTra_FontChanged);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleFileDrop);
			this.Leave += new System.EventHandler(this.OnEditorLeave);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
			this.LeftPanel.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.completionPanel.ResumeLayout(false);
			this.suggestionPanel.ResumeLayout(false);
			this.LeftEditor.ResumeLayout(false);
			this.RightPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
