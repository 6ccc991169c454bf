#if SILVERLIGHT
using System;
using System.Windows.Controls;

namespace TeldeRex.ViewModel.EditorViewModel
{
	public class OOBHyperlinkButton : HyperlinkButton
	{
		public OOBHyperlinkButton(string navigateUri)
		{
			NavigateUri = new Uri(navigateUri);
			TargetName = "_blank";
		}

		public void ClickMe()
		{
			OnClick();
		}
	}
}
#endif
