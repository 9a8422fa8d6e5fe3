using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.WordApp
{
	public partial class WordControl
	{
		/// <summary>
		/// Starts Word when the control is first shown, hands Word's document events to this
		/// control's handlers, shows Word and moves its window (class "OpusApp") into the control.
		/// </summary>
		private void WordControl_Load(object sender, EventArgs e)
		{
			if (DesignMode) return;
			PreActivate();
			wd.DocumentBeforeClose += new ApplicationEvents4_DocumentBeforeCloseEventHandler(OnClose);
			wd.DocumentOpen += new ApplicationEvents4_DocumentOpenEventHandler(OnOpenDoc);
			wd.NewDocument += new ApplicationEvents4_NewDocumentEventHandler(OnNewDoc);
			wd.ApplicationEvents4_Event_Quit += new ApplicationEvents4_QuitEventHandler(OnQuit);
			wd.Visible = true;
			wordWnd = FindWindow("OpusApp", null);
			if (wordWnd != 0)
			{
				SetParent(wordWnd, Handle.ToInt32());
				SetWindowPos(wordWnd, 0, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_DRAWFRAME);
				OnResize(this, EventArgs.Empty);
			}
			Form form = FindForm();
			if (form != null) form.FormClosed += new FormClosedEventHandler(ff_FormClosed);
			Disposed += new EventHandler(WordControl_Disposed);
		}
	}
}
