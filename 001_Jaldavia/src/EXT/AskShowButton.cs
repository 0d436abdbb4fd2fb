/*
 * A flat-style WinForms button that stores a form ID for showing a form and an image resource
 * name. Assigning a non-empty name loads its bitmap into Image.
 */
using Floware.LINQ;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaldavia.EXT
{
  [ToolboxItem(true)]
  [DefaultEvent("Click")]
  public class AskShowButton : Button
  {
    private const string CAT_ASK = "ASK";
    
    private System.ComponentModel.IContainer components;

    [Category(CAT_ASK), Description("Form Show에서 사용되는 Object ID")]
    public string AskFormID { get; set; }

    private string resImgName = string.Empty;

    public AskShowButton()
    {
      InitializeComponent();

      FlatStyle = FlatStyle.Flat;

      this.Size = new Size(80, 60);
    }

    [Category(CAT_ASK)]
    [System.ComponentModel.DefaultValue("")]
    public string AskImage
    {
      get { return resImgName;  }

      set {
        resImgName = value;

        // An empty name only updates the stored name and leaves the current Image in place.
        if (!value.empty()) Image = LINQ.resourceBitmap(value);
      }
    }
    
    protected override void Dispose(bool disposing)
    {
      // The container is released only on explicit disposal, not from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    

    #region 구성요소 디자이너에서 생성한 코드

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    }

    #endregion

  }
}
