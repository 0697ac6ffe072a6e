// Stand-in for Internet Explorer's WebBrowser ActiveX control (AxSHDocVw) and the parts of its
// document (mshtml) that the two ad banners of frmDBDiff use; neither exists here (Mono has no
// HTML engine on these machines, and its AxHost throws). A plain Control: Navigate shows and loads
// nothing, and completes at once with a new, empty document, as a navigation does; a click or
// double-click on the control is passed to that document's onclick / ondblclick handlers, as a
// click on the page would be.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, ISupportInitialize
	{
		private mshtml.HTMLDocumentClass m_Document;

		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		/// <summary>The persisted ActiveX state from the form's resources; the stand-in has none.</summary>
		public AxHost.State OcxState { get; set; }

		public ContainerControl ContainingControl { get; set; }

		/// <summary>The document of the last navigation (null before the first).</summary>
		public object Document
		{
			get { return m_Document; }
		}

		public void BeginInit() { }
		public void EndInit() { }

		public void Navigate(object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			m_Document = new mshtml.HTMLDocumentClass();
			if (DocumentComplete != null)
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, URL));
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (m_Document != null)
				m_Document.RaiseClick();
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (m_Document != null)
				m_Document.RaiseDoubleClick();
		}
	}

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}
}

namespace mshtml
{
	public interface HTMLDocument
	{
	}

	public interface IHTMLEventObj
	{
	}

	public delegate bool HTMLDocumentEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

	public interface HTMLDocumentEvents2_Event
	{
		event HTMLDocumentEvents2_onclickEventHandler onclick;
		event HTMLDocumentEvents2_ondblclickEventHandler ondblclick;
	}

	/// <summary>The empty document a navigation of the stand-in browser ends in.</summary>
	public class HTMLDocumentClass : HTMLDocument, HTMLDocumentEvents2_Event
	{
		private class EventObj : IHTMLEventObj
		{
		}

		public event HTMLDocumentEvents2_onclickEventHandler onclick;
		public event HTMLDocumentEvents2_ondblclickEventHandler ondblclick;

		internal void RaiseClick()
		{
			if (onclick != null)
				onclick(new EventObj());
		}

		internal void RaiseDoubleClick()
		{
			if (ondblclick != null)
				ondblclick(new EventObj());
		}
	}
}
