using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec {
  public class SearchIdentifierForm : System.Windows.Forms.Form {
    /// <summary>
    ///Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///Verwendete Ressourcen bereinigen.
    /// </summary>
    ///<param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchIdentifierForm));
      this.TbIdentName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.BtnSelIdent = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.BtnRefresh = new System.Windows.Forms.Button();
      this.TvLocations = new System.Windows.Forms.TreeView();
      this.IlTreeView = new System.Windows.Forms.ImageList(this.components);
      this.BtnClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // TbIdentName
      // 
      resources.ApplyResources(this.TbIdentName, "TbIdentName");
      this.TbIdentName.Name = "TbIdentName";
      this.TbIdentName.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // BtnSelIdent
      // 
      resources.ApplyResources(this.BtnSelIdent, "BtnSelIdent");
      this.BtnSelIdent.Cursor = System.Windows.Forms.Cursors.Hand;
      this.BtnSelIdent.Name = "BtnSelIdent";
      this.BtnSelIdent.UseVisualStyleBackColor = true;
      this.BtnSelIdent.Click += new System.EventHandler(this.BtnSelIdent_Click);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // BtnRefresh
      // 
      resources.ApplyResources(this.BtnRefresh, "BtnRefresh");
      this.BtnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
      this.BtnRefresh.Name = "BtnRefresh";
      this.BtnRefresh.UseVisualStyleBackColor = true;
      this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
      // 
      // TvLocations
      // 
      resources.ApplyResources(this.TvLocations, "TvLocations");
      this.TvLocations.ImageList = this.IlTreeView;
      this.TvLocations.Name = "TvLocations";
      this.TvLocations.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvLocations_NodeMouseDoubleClick);
      // 
      // IlTreeView
      // 
      this.IlTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlTreeView.ImageStream")));
      this.IlTreeView.TransparentColor = System.Drawing.Color.Transparent;
      this.IlTreeView.Images.SetKeyName(0, "file16.png");
      this.IlTreeView.Images.SetKeyName(1, "check.png");
      this.IlTreeView.Images.SetKeyName(2, "variable16.png");
      this.IlTreeView.Images.SetKeyName(3, "Image-hair-cross16.png");
      this.IlTreeView.Images.SetKeyName(4, "gfolder16.png");
      this.IlTreeView.Images.SetKeyName(5, "text16.png");
      this.IlTreeView.Images.SetKeyName(6, "signal16.png");
      this.IlTreeView.Images.SetKeyName(7, "bool16.png");
      this.IlTreeView.Images.SetKeyName(8, "Image-calculator.png");
      // 
      // BtnClose
      // 
      resources.ApplyResources(this.BtnClose, "BtnClose");
      this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnClose.Name = "BtnClose";
      this.BtnClose.UseVisualStyleBackColor = true;
      this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
      // 
      // SearchIdentifierForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.BtnClose;
      this.Controls.Add(this.BtnClose);
      this.Controls.Add(this.TvLocations);
      this.Controls.Add(this.BtnRefresh);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.BtnSelIdent);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.TbIdentName);
      this.Name = "SearchIdentifierForm";
      this.Activated += new System.EventHandler(this.SearchIdentifierForm_Activated);
      this.Deactivate += new System.EventHandler(this.SearchIdentifierForm_Deactivate);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchIdentifierForm_FormClosing);
      this.Load += new System.EventHandler(this.SearchIdentifierForm_Load);
      this.Shown += new System.EventHandler(this.SearchIdentifierForm_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    public IdentData Id;
    private bool ClosingWin;
    private MainForm mainForm;
    private System.Windows.Forms.TextBox TbIdentName;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button BtnSelIdent;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button BtnRefresh;
    private System.Windows.Forms.TreeView TvLocations;
    private System.Windows.Forms.ImageList IlTreeView;
    private System.Windows.Forms.Button BtnClose;

    public SearchIdentifierForm(MainForm frm) {
      InitializeComponent();
      mainForm = frm;
      this.Owner = mainForm;
      Id = null;
    }
    private void SearchIdentifierForm_Shown(object sender, EventArgs e) {
      ClosingWin = false;
      if (Id != null) ShowData();
    }
    private void BtnSelIdent_Click(object sender, EventArgs e) {
      SelectIdentForm frm = new SelectIdentForm();
      frm.ShowDialog();
      if (frm.DialogResult == DialogResult.OK) {
        Id = frm.Id;
        ShowData();
      }
    }
    private void BtnRefresh_Click(object sender, EventArgs e) {
      ShowData();
    }
    private void TvLocations_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
      TreeNode node = TvLocations.SelectedNode;
      if (node == null) return;
      if (node.Tag == null) return;
      As_Datei.FLocData ident = (As_Datei.FLocData)node.Tag;

      mainForm.Focus();
      mainForm.OpenLocation(ident);
    }
    private void ShowData() {
      if (Id == null) return;
      Dictionary<int, As_Datei.FLocData> identliste = MainForm.AsDatei.SearchIdent(Id.Name);
      TvLocations.Nodes.Clear();

      TbIdentName.Text = Id.Name;
      this.Text = String.Format(MainForm.rm.GetString("point_of_use"), Id.Name);
      TreeNode node, pNode;
      As_Datei.FLocData ident, pIdent;
      foreach (var item in identliste) {
        ident = item.Value;

        //Suchen ob es eine Node für diese Liste gibt:
        pNode = null;
        foreach (TreeNode oNode in TvLocations.Nodes) {
          pIdent = (As_Datei.FLocData)oNode.Tag;
          if (pIdent == null) continue;
          if (pIdent.Typ != ident.Typ) continue;//Nächste Node
          if (ident.Typ == As_Datei.FLocDataTyp.Program && ident.Name != pIdent.Name) continue;//Nächste Node
          pNode = oNode;
        }

        //Node neu erstellen:
        if (pNode == null) {
          pNode = TvLocations.Nodes.Add(ident.Name);
          pNode.NodeFont = new Font(TvLocations.Font, FontStyle.Bold);
          pNode.Tag = ident;
          switch (ident.Typ) {
            case As_Datei.FLocDataTyp.JointList:
            case As_Datei.FLocDataTyp.TransList:
            case As_Datei.FLocDataTyp.ToolList:
            case As_Datei.FLocDataTyp.BaseList:
            case As_Datei.FLocDataTyp.FrameList:
              pNode.ImageIndex = 3;
              pNode.SelectedImageIndex = 3;
              break;
            case As_Datei.FLocDataTyp.IFPanel:
              pNode.Name = MainForm.rmNames.GetString("interfacepanel");
              pNode.Text = pNode.Name;
              pNode.ImageIndex = 8;
              pNode.SelectedImageIndex = 8;
              break;
            case As_Datei.FLocDataTyp.RealsList:
            case As_Datei.FLocDataTyp.StringList:
            case As_Datei.FLocDataTyp.IntList:
              pNode.ImageIndex = 2;
              pNode.SelectedImageIndex = 2;
              break;
            case As_Datei.FLocDataTyp.SigList:
            case As_Datei.FLocDataTyp.SigOutList:
            case As_Datei.FLocDataTyp.SigInList:
            case As_Datei.FLocDataTyp.SigIntList:
            case As_Datei.FLocDataTyp.SigSysList:
              pNode.ImageIndex = 6;
              pNode.SelectedImageIndex = 6;
              break;
            case As_Datei.FLocDataTyp.BoolList:
              pNode.ImageIndex = 7;
              pNode.SelectedImageIndex = 7;
              break;
            case As_Datei.FLocDataTyp.ProgList:
              pNode.ImageIndex = 4;
              pNode.SelectedImageIndex = 4;
              break;
            case As_Datei.FLocDataTyp.Program:
              pNode.Text = string.Format("{0}: {1}", MainForm.rmNames.GetString("program"), ident.Name);
              pNode.ImageIndex = 0;
              pNode.SelectedImageIndex = 0;
              break;
            default:
              break;
          }
        }

        if (ident.Typ == As_Datei.FLocDataTyp.Program) {
          node = pNode.Nodes.Add(String.Format("{0:D4}: {1}", ident.LineNr, ident.Line));
          node.Tag = ident;
          node.ImageIndex = 5;
          node.SelectedImageIndex = 5;
        } else if (ident.Typ == As_Datei.FLocDataTyp.IFPanel) {
          node = pNode.Nodes.Add(String.Format("{0} - {1}", ident.FieldNr, ident.Name));
          node.Tag = ident;
          node.ImageIndex = pNode.ImageIndex;
          node.SelectedImageIndex = pNode.SelectedImageIndex;
        } else {
          if (!string.IsNullOrEmpty(ident.Id.Comment))
            node = pNode.Nodes.Add(String.Format("{0} - \"{1}\"", ident.Id.NameArray, ident.Id.Comment));
          else
            node = pNode.Nodes.Add(ident.Id.NameArray);
          node.Tag = ident;
          node.ImageIndex = pNode.ImageIndex;
          node.SelectedImageIndex = pNode.SelectedImageIndex;
        }

        pNode.Expand();
      }
    }
    private void SearchIdentifierForm_Activated(object sender, EventArgs e) {
      this.Opacity = 1.0;
    }
    private void SearchIdentifierForm_Deactivate(object sender, EventArgs e) {
      if (!ClosingWin) this.Opacity = 0.6d;
    }
    private void SearchIdentifierForm_FormClosing(object sender, FormClosingEventArgs e) {
      ClosingWin = true;
    }
    private void BtnClose_Click(object sender, EventArgs e) {
      this.Close();
    }
    private void SearchIdentifierForm_Load(object sender, EventArgs e) {
      this.Icon = MainForm.Instance.Icon;
    }
  }
}
