namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers
{
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Asks for the text of a new node.
  /// </summary>
  public class InsertNodeForm : Form
  {
    public InsertNodeForm()
    {
      _text = new TextBox();
      _text.SetBounds(8, 8, 224, 20);
      Button ok = new Button();
      ok.Text = "OK";
      ok.DialogResult = DialogResult.OK;
      ok.SetBounds(76, 36, 75, 23);
      Button cancel = new Button();
      cancel.Text = "Cancel";
      cancel.DialogResult = DialogResult.Cancel;
      cancel.SetBounds(157, 36, 75, 23);

      this.Text = "Insert Node";
      this.ClientSize = new Size(240, 67);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.AcceptButton = ok;
      this.CancelButton = cancel;
      this.Controls.AddRange(new Control[] { _text, ok, cancel });
    }

    public string NodeText
    {
      get { return _text.Text; }
    }

    private TextBox _text;
  }
}
