namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>The view of the codesystem tree dialog: the codesystem shown, its nodes and the
    /// node the user picked.</summary>
    public interface ICodesystemTreeViewDialog : IDisposable
    {
        string CodesystemNumber { get; set; }

        string CodesystemVersion { get; set; }

        ICollection<string> Values { get; set; }

        string SelectedNode { get; }

        DialogResult ShowDialog();
    }
}
